using System;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// Event codes of the engine that end a run successfully. Every other code is an error.
    /// </summary>
    public enum enumSIDRUNEventCodes
    {
        SIDRUN_COMPLETED_SUCCESS = 0,
        SIDRUN_COMPLETED_WITH_WARNINGS = 1
    }

    /// <summary>
    /// Error codes the engine can end a run with; each value is its code. The error-code table of
    /// the resources holds the text and the number of arguments of each.
    /// </summary>
    public enum enumSIProcessingCompletionCodes
    {
        Error_201 = 201, Error_202 = 202, Error_203 = 203, Error_204 = 204, Error_205 = 205, Error_206 = 206,
        Error_207 = 207, Error_208 = 208, Error_209 = 209, Error_210 = 210, Error_211 = 211, Error_212 = 212,
        Error_213 = 213, Error_214 = 214, Error_215 = 215, Error_216 = 216, Error_217 = 217, Error_218 = 218,
        Error_219 = 219, Error_220 = 220, Error_221 = 221, Error_222 = 222, Error_223 = 223, Error_224 = 224,
        Error_225 = 225, Error_226 = 226, Error_227 = 227, Error_228 = 228, Error_229 = 229, Error_230 = 230,
        Error_231 = 231, Error_232 = 232, Error_233 = 233, Error_234 = 234, Error_235 = 235, Error_236 = 236,
        Error_237 = 237, Error_238 = 238, Error_239 = 239, Error_240 = 240, Error_241 = 241, Error_242 = 242,
        Error_243 = 243, Error_244 = 244, Error_245 = 245, Error_246 = 246, Error_247 = 247, Error_248 = 248,
        Error_249 = 249, Error_250 = 250, Error_251 = 251, Error_252 = 252, Error_253 = 253, Error_254 = 254,
        Error_255 = 255, Error_256 = 256, Error_257 = 257, Error_258 = 258, Error_259 = 259, Error_260 = 260,
        Error_261 = 261, Error_262 = 262, Error_263 = 263, Error_264 = 264, Error_265 = 265, Error_266 = 266,
        Error_504 = 504, Error_505 = 505, Error_506 = 506, Error_507 = 507, Error_508 = 508, Error_509 = 509,
        Error_510 = 510, Error_511 = 511, Error_512 = 512
    }

    /// <summary>
    /// Warning codes the engine can report through its warning callback.
    /// </summary>
    public enum enumSIDRUNProcessingWarningCodes
    {
        Warning_0 = 0,
        Warning_1 = 1
    }
}
