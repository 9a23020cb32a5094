// Namespaces that files of this library and of CalnoTec.Core import, with nothing in them that
// this build uses; declaring them lets those using directives resolve.
namespace PELDAVIK.WFM.API.Common.ResponseHandler { }
namespace PELDAVIK.WFM.API.Common.SiestaLayer { }
namespace PELDAVIK.WFM.API.Common.ResponseBody { }
namespace PELDAVIK.WFM.API.Common.Messaging { }
namespace PELDAVIK.WFM.API.Serialization { }
namespace PELDAVIK.WFM.API.Public.DataAccess.Siesta.DtoAdapters { }
namespace PELDAVIK.WFM.API.Public.DataAccess.Siesta.Models { }
namespace PELDAVIK.WFM.API.PCL.Client { }
namespace PELDAVIK.WFM.API.Extensions { }
namespace PELDAVIK.WFM.API.Shared.Configuration { }
namespace PELDAVIK.WFM.API.Model { }
namespace PELDAVIK.WFM.API.ConfigurationApi { }
namespace PELDAVIK.WFM.API.Shared.Models.Schedule { }
namespace PELDAVIK.WFM.API.Shared.Models.SiteConfig { }
namespace PELDAVIK.WFM.API.Shared.Models.TimeAndAttendance { }
namespace PELDAVIK.WFM.API.Private.TimeAndAttendance { }
