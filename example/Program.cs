// The start, the phone's part and no more: the OS creates App, raises Launching and navigates the root
// frame to the first page; then the console phone takes the screen and reads commands from the input.
using System;
using My_Fitness_App;
using PhoneStandIn;

App app = new App();
ConsolePhone phone = new ConsolePhone(Console.In, Console.Out);
phone.Launch();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
phone.Run();
