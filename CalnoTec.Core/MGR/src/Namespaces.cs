// Namespaces that files of CalnoTec.Core import with nothing in them that the build uses;
// declaring them lets those using directives resolve.
namespace CalnoTec.Core.MGR { }
namespace CalnoTec.Core.MGR.Services { }
