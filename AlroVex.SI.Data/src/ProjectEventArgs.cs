using System;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Carries a Project.ProjectEvent: what happened and, for site events, the site's name.
    /// </summary>
    public class ProjectEventArgs : EventArgs
    {
        public enumSIProjectEventType eventtype;
        public object eventdata;

        public ProjectEventArgs(enumSIProjectEventType eventtype, object eventdata)
        {
            this.eventtype = eventtype;
            this.eventdata = eventdata;
        }
    }
}
