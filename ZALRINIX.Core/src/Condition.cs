using System;

namespace ZALRINIX
{
    /// <summary>
    /// One rule of the simplified evidence, as SimpleEvidenceDialog runs it: a question is answered
    /// by the user (Ja/Nein), any other condition is checked by its rule, e.g. one of
    /// SEConditionsDIN4149. Status holds the outcome for the report.
    /// </summary>
    public class Condition
    {
        public bool isQuestion;
        public bool IsActive = true;
        public string DialogDescription;
        public ConditionResult Status;
        public string UserComment = string.Empty;
        private Func<Building, ConditionResult> rule;

        /// <summary>
        /// A condition without a rule is a question.
        /// </summary>
        public Condition(string dialogDescription, Func<Building, ConditionResult> rule)
        {
            this.DialogDescription = dialogDescription;
            this.rule = rule;
            this.isQuestion = (null == rule);
        }

        public bool doCondition(Building b)
        {
            this.Status = this.rule(b);
            return this.Status.Passed;
        }
    }

    /// <summary>
    /// Outcome of a Condition. ReportOutputIndex picks the report sentence, ReportOutputValues are
    /// the values inserted into it and ReportOutputExtension is text appended after it.
    /// DialogOutput is shown in the evidence dialog when the evidence fails.
    /// </summary>
    public class ConditionResult
    {
        public bool Passed;
        public int ReportOutputIndex;
        public object[] ReportOutputValues;
        public string ReportOutputExtension = string.Empty;
        public string DialogOutput = string.Empty;

        public ConditionResult(bool passed)
        {
            this.Passed = passed;
        }

        public static ConditionResult condFailed
        {
            get { return new ConditionResult(false); }
        }
    }
}
