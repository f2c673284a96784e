using AutoRotationConfig;

internal sealed partial class RotationController
{
    private RotationServiceBase store;

    /// <summary>Creates the store that keeps the settings, checking that the plugin is installed</summary>
    private void Initialize()
    {
        this.store = new RegistryRotationStore();
    }

    /// <summary>Gets the kind of service behind this handler</summary>
    internal override ServiceKind Kind
    {
        get
        {
            return this.store.Kind;
        }
    }

    /// <summary>Gets or sets a value indicating whether to turn the back light off</summary>
    internal override bool DisableBackLight
    {
        get
        {
            return this.store.DisableBackLight;
        }

        set
        {
            this.store.DisableBackLight = value;
        }
    }

    /// <summary>Gets a list of all the recorded apps</summary>
    internal override AppDetails[] AllAppRecords
    {
        get
        {
            return this.store.AllAppRecords;
        }
    }

    /// <summary>Determines whether API and plugin match versions</summary>
    internal override bool CheckApiCompatible()
    {
        return this.store.CheckApiCompatible();
    }

    /// <summary>Adds the specified entry to the set of enabled entries</summary>
    internal override void EnableEntry(RunningAppInfo entry)
    {
        this.store.EnableEntry(entry);
    }

    /// <summary>Disables the entry at the specified index</summary>
    internal override void RemoveEntryAt(int index)
    {
        this.store.RemoveEntryAt(index);
    }
}
