/*
 * Declares a model class with no fields or methods.
 */
namespace BraveRix.UnityDemo.Model
{
    public class UnityModel
    {

    }
}
