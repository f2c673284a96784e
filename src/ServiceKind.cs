/// <summary>The kinds of service that keep the rotation settings</summary>
internal enum ServiceKind
{
    Registry
}
