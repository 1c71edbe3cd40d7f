/*
 * Exposes one read-only base address URI for configuring the WPDS client.
 */
using System;

namespace WebPortal.Services
{
    public interface IWpdsClientConfiguration
    {
        Uri BaseAddress { get; }
    }
}
