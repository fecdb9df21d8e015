/*
 * Serializable holder for four string properties describing a client: id, name, URL and product
 * type.
 */
using System;

namespace Mobile.SAL.Common.Test
{
    [Serializable]
    public class ClientUrl
    {
        public string id { get; set; }

        public string clientName { get; set; }

        public string clientUrl { get; set; }

        public string productType { get; set; }
    }
}
