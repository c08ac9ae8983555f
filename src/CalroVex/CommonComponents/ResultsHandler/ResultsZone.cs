using System;
using System.Collections.Generic;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// The data of one procedure step: its data matrix and its comments.
    /// </summary>
    public class ResultsZone
    {
        readonly List<string> _comments = new List<string>();

        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid ProcedureStepId { get; set; }
        public ResultsMatrix Matrix { get; } = new ResultsMatrix();

        public List<string> GetComments()
        {
            return new List<string>(_comments);
        }

        /// <summary>
        /// Replaces the comment at the index, or adds it when the index is not that of a comment.
        /// </summary>
        public void SetComment(int index, string comment)
        {
            if (index >= 0 && index < _comments.Count)
                _comments[index] = comment;
            else
                _comments.Add(comment);
        }
    }
}
