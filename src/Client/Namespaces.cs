// Namespaces that the screens' using lines name and that hold nothing the screens reach.
namespace VeldazoClient { }
namespace VeldazoAbstractClientServices { }
