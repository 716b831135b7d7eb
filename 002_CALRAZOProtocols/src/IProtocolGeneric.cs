/*
 * Extends IProtocol with typed models, where TInput and TOutput are classes with parameterless
 * constructors. Text can be deserialized into either model with optional validation and serialized
 * back. CreateOutput builds an output from an input and a generator string.
 */
using CALRAZO.Protocols.Validation;
using System.IO;

namespace CALRAZO.Protocols
{
    public interface IProtocolGeneric<TInput, TOutput> : IProtocol
        where TInput : class, new()
        where TOutput : class, new()
    {
        TInput DeserializeInput(TextReader input, bool validate);
        TOutput DeserializeOutput(TextReader output, bool validate);

        void SerializeInput(TextWriter writer, TInput input);
        void SerializeOutput(TextWriter writer, TOutput output);

        TOutput CreateOutput(TInput input, string generator);
    }
}
