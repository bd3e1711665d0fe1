// Stand-in for Aspose.Email's licence class: no licence is ever accepted here.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The Aspose.Email stand-in accepts no licence.");
        }
    }
}
