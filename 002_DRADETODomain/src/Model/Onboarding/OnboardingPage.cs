/*
 * Content of one onboarding page; PageNumber is kept as text, not as a number.
 */
namespace DRADETO.Domain.Model.Onboarding
{
    public class OnboardingPage
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string Image { get; set; }
        public string PageNumber { get; set; }
    }
}
