/*
 * Reader contract: checks and reads text into TInput arrays or TOutput lists, reports validation
 * errors through an event, and exposes a column-name-to-index map. The new() constraint lets
 * implementations construct TValidator themselves.
 */
using CALRAZO.Protocols.Validation;
using System;
using System.Collections.Generic;
using System.IO;

namespace CALRAZO.Protocols.Readers
{
    public interface IProtocolReader<TInput, TOutput, TValidator> where TValidator : class, new()
    {
        event EventHandler<ValidationEventArgs> ValidationErrorEvent;

        IDictionary<string, int> ColumnToPropertyMap { get; }

        bool IsValid { get; }

        bool CanRead(TextReader textReader);

        TInput[] Read(TextReader textReader);

        List<TOutput> ReadOutput(TextReader textReader);

        void OnValidationErrorEvent(ValidationEventArgs e);

        void RegisterColumnToPropertyMap();

        void MergeWithCommentLines(List<string> lines);
    }
}
