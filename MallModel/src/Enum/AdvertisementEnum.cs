/*
 * Empty class in the enum namespace; it declares no members.
 */
using System;

namespace Mall.Model.Enum
{
    public class AdvertisementEnum
    {

    }
}
