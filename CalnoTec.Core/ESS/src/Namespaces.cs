// Namespaces that files of this folder import with nothing in them that the build uses;
// declaring them lets those using directives resolve.
namespace CalnoTec.Core.ESS.Models.Scheduling { }
namespace CalnoTec.Core.ESS.Common { }
namespace CalnoTec.Core.ESS.Helpers.Extensions { }
namespace CalnoTec.Core.ESS.ClockManager.Constants.API { }
