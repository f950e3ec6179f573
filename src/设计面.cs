/*
 * A design surface that registers a menu-command service and a type provider, with a core-library
 * reference, in its own service container when it is constructed.
 */
using System.ComponentModel.Design;
using System;
using System.Windows.Forms;
using System.Workflow.ComponentModel.Compiler;
namespace jaltavia
{
	internal sealed class 设计面 : System.ComponentModel.Design.DesignSurface
	{
		internal 设计面(IServiceProvider 提供者) : base()
		{
			ServiceContainer.AddService(typeof(IMenuCommandService), new MenuCommandService(ServiceContainer));
			TypeProvider typeProvider = new TypeProvider(提供者);
			// add additional references for default workflow
			typeProvider.AddAssemblyReference(typeof(string).Assembly.Location);
			// Passing true promotes the service to the parent service container as well.
			ServiceContainer.AddService(typeof(ITypeProvider), typeProvider, true);
		}
	} // 设计面
}
