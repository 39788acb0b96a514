/// <summary>
/// Holds a result's status: a flag saying whether the user must act, plus a message and a code, all
/// starting as false and empty strings.
/// </summary>
internal class ResultStatus
{
    private bool _requiresAction;
    private string _message;
    private string _code;
    public ResultStatus()
    {
        this._requiresAction = false;
        this._message = "";

        this._code = "";
    }

    public string Message
    {
        get => this._message;
        set => this._message = value;
    }

    public string Code
    {
        get => this._code;
        set => this._code = value;
    }

    public bool RequiresAction
    {
        get => this._requiresAction;
        set => this._requiresAction = value;
    }
}
