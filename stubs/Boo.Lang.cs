// Stand-in for the Boo.Lang namespace that Unity ships: the scripts import it and call nothing from it.
// An empty namespace exists only inside its own compilation, so it is built with the scripts.
namespace Boo.Lang {
}
