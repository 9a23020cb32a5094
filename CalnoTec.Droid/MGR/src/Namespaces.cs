// Namespaces that files of this folder import with nothing in them that the build uses;
// declaring them lets those using directives resolve.
namespace CalnoTec.Core.MGR.Constants { }
namespace CalnoTec.Core.MGR.Utilities { }
namespace CalnoTec.Core.MGR.Models.Punches { }
namespace CalnoTec.Core.MGR.ViewModels.SiteMgr.DataGrid { }
namespace CalnoTec.Core.MGR.ViewModels.SiteMgr.CheckList { }
namespace CalnoTec.Core.MPApi { }
namespace CalnoTec.Droid.MGR.Dialogs { }
namespace CalnoTec.Droid.MGR.CustomControls { }
namespace CalnoTec.Droid.MGR.ViewModelBinders { }
namespace CalnoTec.Droid.ValueConverters { }
namespace PELDAVIK.WFM.API.Main { }
namespace PELDAVIK.WFM.MobileConsumer.Version2.Private { }
namespace Consortium.Client.Android.Converters { }
namespace Consortium.Client.Core.Converters { }
namespace Consortium.Client.Core.ViewModels { }
namespace Consortium.Client.Droid.Models { }
namespace CalnoTec.Droid.Shared.ValueConverters { }
