// Stand-in for the host library's folder picker: its description (the title) and its disposal.
using System;

namespace PPL_Lib
{
    public partial class PPLFolderSelectDialog : IDisposable
    {
        public string Description
        {
            get { return Title; }
            set { Title = value; }
        }

        public void Dispose()
        {
        }
    }
}
