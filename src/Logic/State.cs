/*
 * Lazily created app-wide holder for the user the pages act on, whose setter also persists that
 * user's ID through SettingsManager so it can be read back later with GetLastUserId.
 */
namespace My_Fitness_App.Logic
{
    using My_Fitness_App.DO;
    using System.IO.IsolatedStorage;

    public class State
    {
        private static State instance;
        private User lastUser;

        private State()
        {
        }

        public bool EditCurrentUser { get; set; }

        public static State Instance
        {
            get
            {
                if (State.instance == null)
                {
                    State.instance = new State();
                }
                return State.instance;
            }
        }

        public User LastUser
        {
            get
            {
                return this.lastUser;
            }
            set
            {
                this.lastUser = value;
                // Setting the user to null leaves the previously stored ID as it was.
                if (this.lastUser != null)
                {
                    SettingsManager.Instance.SetLasterUserId(this.lastUser.ID);
                }
            }
        }
    }
}
