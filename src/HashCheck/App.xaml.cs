using System.Windows;

namespace HashCheck;

internal partial class App : Application
{
}
