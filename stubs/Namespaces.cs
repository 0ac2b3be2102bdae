// Stand-ins for Firebase Analytics and the Corgi Engine: the scripts import their namespaces and call nothing in them.
namespace Firebase.Analytics { }
namespace MoreMountains.CorgiEngine { }
