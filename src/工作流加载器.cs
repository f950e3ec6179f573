/*
 * Supplies the workflow designer with its loader: it adds a core-library reference when the
 * designer host starts loading, and removes the type-provider service from the host on disposal.
 * File reads and writes go through plain file streams on the given path.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Workflow.ComponentModel.Design;
using System.IO;
using System.Workflow.ComponentModel.Compiler;

namespace jaltavia
{
	internal sealed class 工作流加载器 : WorkflowDesignerLoader
	{
		internal 工作流加载器()
		{
		}
		protected override void Initialize()
		{
			base.Initialize();
			// Initialize should setup TypeProvider
			IDesignerLoaderHost designerLoaderHost = LoaderHost;
			if (designerLoaderHost != null) {
				// The provider is built against the loader host and given a reference to the
				// assembly that defines string.
				TypeProvider typeProvider = new TypeProvider(designerLoaderHost);
				// add additional references for default workflow
				typeProvider.AddAssemblyReference(typeof(string).Assembly.Location);
			}
		}

		/// <summary>
		/// The removal is in try so that base.Dispose runs even when removing the service throws.
		/// </summary>
		public override void Dispose()
		{
			try {
				IDesignerLoaderHost designerLoaderHost = LoaderHost;
				// 设计面 registers ITypeProvider with promotion, and the true argument here removes
				// it in the same promoted way.
				if (designerLoaderHost != null)
					designerLoaderHost.RemoveService(typeof(ITypeProvider), true);
			}
			finally {
				base.Dispose();
			}
		}

		public override string FileName {
			get { return String.Empty; }
		}

		public override TextReader GetFileReader(string filePath)
		{
			// OpenOrCreate makes a missing path into a new empty file, so reading one gives empty
			// text instead of an exception.
			return new StreamReader(new FileStream(filePath, FileMode.OpenOrCreate));
		}

		public override TextWriter GetFileWriter(string filePath)
		{
			// Create truncates an existing file, so shorter text leaves none of the old tail.
			return new StreamWriter(new FileStream(filePath, FileMode.Create));
		}
	} //工作流加载器
}
