/*
 * Carries the caller's choices into BackupManager.Restore. Scope picks which groups to restore;
 * RestoreScope passes MergeDashboards and OverwriteExisting to the dashboard import,
 * IncludeUnmatched to each user PID file import, and uses ResetBeforeScan to clear user PIDs
 * first. A new instance has Scope None and every flag false, for which Restore returns an empty
 * report.
 */
namespace App.Helpers
{
    internal class BackupOptions
    {
        private BackupManager.BackupScope scope;

        private bool mergeDashboards;

        private bool overwriteExisting;

        private bool includeUnmatched;

        private bool resetBeforeScan;

        internal BackupManager.BackupScope Scope
        {
            get
            {
                return this.scope;
            }
            set
            {
                this.scope = value;
            }
        }

        internal bool MergeDashboards
        {
            get
            {
                return mergeDashboards;
            }
            set
            {
                mergeDashboards = value;
            }
        }

        internal bool OverwriteExisting
        {
            get
            {
                return overwriteExisting;
            }
            set
            {
                overwriteExisting = value;
            }
        }

        internal bool IncludeUnmatched
        {
            get
            {
                return includeUnmatched;
            }
            set
            {
                includeUnmatched = value;
            }
        }

        internal bool ResetBeforeScan
        {
            get
            {
                return resetBeforeScan;
            }
            set
            {
                resetBeforeScan = value;
            }
        }
    }
}
