/*
 * Declares the handler signatures for project and sizing events, each in a collection-change and
 * an item-change form, plus a parameterless command callback.
 */
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Controllers
{
    public delegate void ProjectCollectionChangeEventHandler(object sender, ProjectEventArgs e);
    public delegate void ProjectChangeEventHandler(object sender, ProjectEventArgs e);

    public delegate void SizingCollectionChangeEventHandler(object sender, SizingEventArgs e);
    public delegate void SizingChangeEventHandler(object sender, SizingEventArgs e);

    public delegate void CommandHandler();
}
