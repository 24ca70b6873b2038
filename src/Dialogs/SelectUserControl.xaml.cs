/*
 * Fills a list picker with one item per user returned by DataAccess.GetUser and preselects the
 * first one. GetSelectedUser then returns the User object behind the current choice.
 */
using System.Windows.Controls;

using My_Fitness_App.DO;
using Microsoft.Phone.Controls;

namespace My_Fitness_App.Dialogs
{
    public partial class SelectUserControl : UserControl
    {
        public SelectUserControl()
        {
            InitializeComponent();

            //init user
            ListPickerItem _firstItem = null;
            foreach (User _user in DataAccess.GetUser())
            {
                ListPickerItem _listItem = new ListPickerItem();
                _listItem.Content = _user.Name;
                // GetSelectedUser reads the User back from this DataContext.
                _listItem.DataContext = _user;
                selectedUser.Items.Add(_listItem);
                if (_firstItem == null)
                {
                    _firstItem = _listItem;
                }
            }

            selectedUser.SelectedItem = _firstItem;
        }

        public User GetSelectedUser()
        {
            return (selectedUser.SelectedItem as ListPickerItem).DataContext as User;
        }
    }
}
