// Namespaces that files of this folder import with nothing in them that the build uses (of the MGR
// project 014 and of Consortium.Client.Droid); declaring them lets those using directives resolve.
namespace CalnoTec.Droid.MGR.ViewPagers { }
namespace CalnoTec.Droid.MGR.Views.Headers { }
namespace Consortium.Client.Droid.Fragments.Fragments { }
namespace Consortium.Client.Droid.Fragments.Activities { }
