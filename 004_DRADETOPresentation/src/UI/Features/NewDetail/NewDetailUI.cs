/*
 * Contract for a detail screen that displays one NewInfo item.
 */
using DRADETO.Domain.Model.News;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.NewDetail {
    public interface NewDetailUI : IBaseUI {
        void SetNew(NewInfo data);
    }
}
