/*
 * Defines an internal exception type that only passes its message on to System.Exception.
 */
using System;


namespace AlroVex.SI.Data.SIDRUN {
    class ESIDRUNMarshaling : System.Exception {

        public ESIDRUNMarshaling(String message)
            : base(message) {

        }

    }

}
