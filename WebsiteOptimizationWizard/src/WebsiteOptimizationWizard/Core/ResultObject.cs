/*
 * Pairs a free-text result with a ResultStatus. Both start non-null, so a new instance can have
 * its Status fields set and its text appended to right away.
 */
using WebsiteOptimizationWizard.Security;

namespace WebsiteOptimizationWizard.Core
{
    public class ResultObject
    {
        private ResultStatus _result;
        private string _resultText = "";

        public ResultObject()
        {
            this._resultText = "";
            this._result = new ResultStatus();
        }

        public string ResultText
        {
            get => this._resultText;
            set => this._resultText = value;
        }

        internal ResultStatus Status
        {
            get => this._result;
            set => this._result = value;
        }
    }
}
