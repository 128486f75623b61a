// Namespaces that files of the control import while they hold no type the control uses.
namespace C1.Web.C1Schedule.Converters { }
namespace C1.Web.C1Schedule.Exceptions { }
namespace C1.Web.C1Schedule.Common.Collections { }
