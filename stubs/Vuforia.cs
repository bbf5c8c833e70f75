// Stand-in for the Vuforia namespace: the scripts import it and call nothing from it.
namespace Vuforia { }
