/*
 * Base description of a feature module: its id, title, first view model, environment-editing view
 * model, drawers and sessions. Only Id is set here; the rest stay null until a derived class
 * assigns them through the protected setters.
 */
using System;

namespace Consortium.App.Core
{
    public class AppModule : IAppModule
    {
        public virtual string Id{ get; protected set; }
        
        public virtual string Title { get; protected set; }
        
        public virtual Type FirstViewModel { get; protected set; }

        public virtual Type EditEnvironmentVM
        {
            get;
            protected set;
        }
        public virtual IAppDrawer[] Drawers { get; protected set; }
        
        public virtual IAppSession[] Sessions { get; protected set; }
                       
        public AppModule(string id)
        {
            Id = id;
        }
    }
}
