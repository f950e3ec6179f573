// Stand-in for System.Workflow.ComponentModel.Compiler (Windows Workflow Foundation 3, which can't be had
// here): the type provider that the design surface registers, and the errors of a workflow that fails
// validation.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Workflow.ComponentModel.Compiler
{
    public interface ITypeProvider
    {
    }

    // Holds the assemblies that workflow types may come from.
    public sealed class TypeProvider : ITypeProvider
    {
        private readonly List<string> assemblyReferences = new List<string>();

        public TypeProvider(IServiceProvider serviceProvider)
        {
        }

        public void AddAssemblyReference(string path)
        {
            assemblyReferences.Add(path);
        }
    }

    public sealed class ValidationError
    {
        public ValidationError(string errorText)
        {
            ErrorText = errorText;
        }

        public string ErrorText { get; }
    }

    public sealed class WorkflowValidationFailedException : Exception
    {
        public WorkflowValidationFailedException(IList<ValidationError> errors)
            : base("The workflow failed validation with " + errors.Count + " errors.")
        {
            Errors = new ReadOnlyCollection<ValidationError>(errors);
        }

        public ReadOnlyCollection<ValidationError> Errors { get; }
    }
}
