/*
 * Three routines run ARM code against an emulated register context. FUN_020395A4 sets up a 40-byte
 * stack area and passes its two parts to FUN_02038B3C, FUN_020395E4 and FUN_0203961C in turn. It
 * then hands them to FUN_020B2560 and FUN_02038B5C before returning. Arguments and results travel
 * only through ctx registers and emulated memory, and each routine saves its working registers on
 * the emulated stack and reloads them at exit. All three add to the shared Cycles counter, check
 * NextEvent once on entry, and wrap every outgoing call in PushActiveCall and PopActiveCall so
 * that an unwind or resume can re-enter right after a given call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using F = LibRecomp.ARM9.Recomp;
using C = LibRecomp.ARM9.CPUTiming;

#pragma warning disable CS0649, CS0219, CS0675

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to point at a word holding an object address, loaded into R5. Reserves 40
        /// bytes of locals: a 12-byte block at SP and a block at SP+12. The SP+12 block goes to
        /// FUN_02038B3C, the SP block to FUN_020395E4, and both to FUN_0203961C. Finally the SP
        /// block goes to FUN_020B2560 and the SP+12 block to FUN_02038B5C.
        /// </summary>
        public static void FUN_020395A4(RecompContext ctx)
        {
            F.NoteEntry(33789348u);
            // _ra keeps the caller's return address with bit 0 cleared, and the epilogue compares
            // the popped link value against it to tell a plain return from a redirected one.
            uint _ra = ctx.R14 & ~1u;
            // Each resume key is paired with the label just after one outgoing call. A match skips
            // the register push, the 40-byte reservation and the entry cycle charge, so ctx.R13
            // and R4 to R6 must already hold what the interrupted pass left, since nothing on this
            // path sets them.
            if (F.HasPendingResume) { if (F.TakePendingResume(33789374u)) goto L_020395BE; if (F.TakePendingResume(33789384u)) goto L_020395C8; if (F.TakePendingResume(33789392u)) goto L_020395D0; if (F.TakePendingResume(33789398u)) goto L_020395D6; if (F.TakePendingResume(33789404u)) goto L_020395DC; }
            Cycles += C.FetchCycles(33789344u, 13, true);
            F.NoteBlock(ctx, 33789348u);
            // Scheduler events are checked only here, once per entry, not between the later calls.
            if (Cycles >= NextEvent) F.HandleEvents(ctx, 33789348u);
            uint _sp_252 = ctx.R13;
            // R4, R5, R6 and the link are stored as four words from SP-16 upward, and
            // SequentialSaving then subtracts a cycle adjustment for the four stores done in
            // sequence.
            uint _sp_253 = _sp_252 - 16u;
            Write32(_sp_253, ctx.R4);
            Write32((_sp_253 + 4u), ctx.R5);
            Write32((_sp_253 + 8u), ctx.R6);
            Write32((_sp_253 + 12u), ctx.R14);
            Cycles -= C.SequentialSaving(_sp_253, 4, true);
            ctx.R13 = _sp_252 - 16u;
            // The further 40 bytes below the saved words are the local area: 12 bytes at SP and 28
            // bytes at SP+12.
            ctx.R13 = ctx.R13 - 40u;
            ctx.R5 = Word(ctx.R0);
            Cycles += C.ReadWordCycles(33789408u);
            // R1 gets the word stored at the fixed address 35289072, which FUN_020395E4 also loads
            // for two of its calls.
            ctx.R1 = 35289072u;
            ctx.R4 = ctx.R13 + 12u;
            ctx.R2 = ctx.R5;
            ctx.R3 = ctx.R5;
            ctx.R1 = Word(ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R2 + 12u;
            // ADDS flag example: with R5 = 4294967280, R5+24 wraps to 8 and sets C; with R5 =
            // 2147483640, the sum 2147483664 is negative as a signed value, so N and V are set.
            uint _alu_254 = ctx.R3;
            uint _alu_255 = 24u;
            uint _alu_256 = _alu_254 + _alu_255;
            ctx.N = (int)_alu_256 < 0;
            ctx.Z = _alu_256 == 0u;
            ctx.C = _alu_256 < _alu_254;
            ctx.V = (int)((_alu_254 ^ _alu_256) & (_alu_255 ^ _alu_256)) < 0;
            ctx.R3 = _alu_256;
            Cycles += C.JumpCycles(33786684u, true);
            // R14 is the resume key 33789374 plus one; the odd value selects Thumb state when the
            // callee returns, as the CPSR update at the end of each routine shows.
            ctx.R14 = 33789375u;
            F.PushActiveCall(33789374u);
            FUN_02038B3C(ctx);
            F.PopActiveCall();
            // If an unwind is in progress and this call is not the resume point, the routine
            // returns at once and leaves its emulated stack frame in place.
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789374u)) return; }
            L_020395BE:
            Cycles += C.FetchCycles(33789344u, 1, true) + C.FetchCycles(33789376u, 4, true);
            // R6 = SP names the 12-byte block. Adding zero copies R5 into R1 and always clears C
            // and V, because x + 0 can neither wrap nor overflow.
            ctx.R6 = ctx.R13;
            ctx.R0 = ctx.R6;
            uint _alu_257 = ctx.R5;
            uint _alu_258 = 0u;
            uint _alu_259 = _alu_257 + _alu_258;
            ctx.N = (int)_alu_259 < 0;
            ctx.Z = _alu_259 == 0u;
            ctx.C = _alu_259 < _alu_257;
            ctx.V = (int)((_alu_257 ^ _alu_259) & (_alu_258 ^ _alu_259)) < 0;
            ctx.R1 = _alu_259;
            Cycles += C.JumpCycles(33789412u, true);
            ctx.R14 = 33789385u;
            F.PushActiveCall(33789384u);
            FUN_020395E4(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789384u)) return; }
            L_020395C8:
            Cycles += C.FetchCycles(33789376u, 4, true);
            // Whatever FUN_020395E4 returned in R0 is dropped here. FUN_0203961C gets the SP+12
            // block in R0 and the SP block in R1.
            ctx.R0 = ctx.R4;
            uint _alu_260 = ctx.R6;
            uint _alu_261 = 0u;
            uint _alu_262 = _alu_260 + _alu_261;
            ctx.N = (int)_alu_262 < 0;
            ctx.Z = _alu_262 == 0u;
            ctx.C = _alu_262 < _alu_260;
            ctx.V = (int)((_alu_260 ^ _alu_262) & (_alu_261 ^ _alu_262)) < 0;
            ctx.R1 = _alu_262;
            Cycles += C.JumpCycles(33789468u, true);
            ctx.R14 = 33789393u;
            F.PushActiveCall(33789392u);
            FUN_0203961C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789392u)) return; }
            L_020395D0:
            Cycles += C.FetchCycles(33789376u, 3, true);
            uint _alu_263 = ctx.R6;
            uint _alu_264 = 0u;
            uint _alu_265 = _alu_263 + _alu_264;
            ctx.N = (int)_alu_265 < 0;
            ctx.Z = _alu_265 == 0u;
            ctx.C = _alu_265 < _alu_263;
            ctx.V = (int)((_alu_263 ^ _alu_265) & (_alu_264 ^ _alu_265)) < 0;
            ctx.R0 = _alu_265;
            Cycles += C.JumpCycles(34284896u, true);
            ctx.R14 = 33789399u;
            F.PushActiveCall(33789398u);
            FUN_020B2560(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789398u)) return; }
            L_020395D6:
            Cycles += C.FetchCycles(33789376u, 3, true);
            uint _alu_266 = ctx.R4;
            uint _alu_267 = 0u;
            uint _alu_268 = _alu_266 + _alu_267;
            ctx.N = (int)_alu_268 < 0;
            ctx.Z = _alu_268 == 0u;
            ctx.C = _alu_268 < _alu_266;
            ctx.V = (int)((_alu_266 ^ _alu_268) & (_alu_267 ^ _alu_268)) < 0;
            ctx.R0 = _alu_268;
            Cycles += C.JumpCycles(33786716u, true);
            ctx.R14 = 33789405u;
            F.PushActiveCall(33789404u);
            FUN_02038B5C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789404u)) return; }
            L_020395DC:
            Cycles += 1L + C.FetchCycles(33789376u, 2, true);
            ctx.R13 = ctx.R13 + 40u;
            uint _sp_269 = ctx.R13;
            uint _sp_270 = _sp_269;
            ctx.R4 = Read32(_sp_270);
            ctx.R5 = Read32((_sp_270 + 4u));
            ctx.R6 = Read32((_sp_270 + 8u));
            uint _pop6 = Read32((_sp_270 + 12u));
            Cycles -= C.SequentialSaving(_sp_270, 4, false);
            ctx.R13 = _sp_269 + 16u;
            Cycles += C.JumpCycles(_pop6, (_pop6 & 1u) != 0u);
            // A matching return is the plain case. A popped target among the 62 values from
            // 33789350 up raises JumpError. Any other target goes through IndirectJump and then
            // TailJump, with the current R14 and _ra.
            if ((_pop6 & 0xFFFFFFFEu) != _ra)
            {
                if ((_pop6 & 0xFFFFFFFEu) - 33789350u < 62u) throw F.JumpError("FUN_020395A4", 33789406u, _pop6);
                uint _tail7 = ctx.R14;
                F.IndirectJump(ctx, _pop6);
                F.TailJump(ctx, _tail7, _ra);
            }
            // Bit 5 (Thumb) of CPSR is copied from bit 0 of the return address. An odd return
            // address therefore leaves the CPU in Thumb state, and only the low CPSR byte is
            // written.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_pop6 & 0x00000001u) << 5, 0x000000FF);
        }

        /// <summary>
        /// Takes a block in R0 and a source pointer in R1. Stores the fixed word 34648412 at the
        /// block's start and passes block+4 to FUN_020A5B54. Calls FUN_020A5B2C with the word at
        /// 35289072 and the word pair at R1+4 and R1+8, then FUN_020B27A8 on the block with R1 all
        /// ones. Finally calls FUN_020A539C on the word at 35289072 and returns the block address
        /// in R0.
        /// </summary>
        public static void FUN_020395E4(RecompContext ctx)
        {
            F.NoteEntry(33789412u);
            uint _ra = ctx.R14 & ~1u;
            // Resume entry works as in FUN_020395A4: a matching key skips the push, so R13, R4, R5
            // and R6 must already be set.
            if (F.HasPendingResume) { if (F.TakePendingResume(33789428u)) goto L_02039600; if (F.TakePendingResume(33789440u)) goto L_0203960C; if (F.TakePendingResume(33789450u)) goto L_02039616; if (F.TakePendingResume(33789456u)) goto L_0203961A; }
            Cycles += C.FetchCycles(33789408u, 8, true);
            F.NoteBlock(ctx, 33789412u);
            if (Cycles >= NextEvent) F.HandleEvents(ctx, 33789412u);
            uint _sp_271 = ctx.R13;
            uint _sp_272 = _sp_271 - 16u;
            Write32(_sp_272, ctx.R4);
            Write32((_sp_272 + 4u), ctx.R5);
            Write32((_sp_272 + 8u), ctx.R6);
            Write32((_sp_272 + 12u), ctx.R14);
            Cycles -= C.SequentialSaving(_sp_272, 4, true);
            ctx.R13 = _sp_271 - 16u;
            // R5 keeps the block address and R4 the source pointer across the calls; both are
            // reloaded from the stack at exit.
            ctx.R5 = ctx.R0;
            Cycles += C.ReadWordCycles(33789460u);
            ctx.R0 = 34648412u;
            ctx.R4 = ctx.R1;
            Write32(ctx.R5, ctx.R0);
            uint _alu_273 = ctx.R5;
            uint _alu_274 = 4u;
            uint _alu_275 = _alu_273 + _alu_274;
            ctx.N = (int)_alu_275 < 0;
            ctx.Z = _alu_275 == 0u;
            ctx.C = _alu_275 < _alu_273;
            ctx.V = (int)((_alu_273 ^ _alu_275) & (_alu_274 ^ _alu_275)) < 0;
            ctx.R0 = _alu_275;
            Cycles += C.JumpCycles(34233172u, true);
            ctx.R14 = 33789429u;
            F.PushActiveCall(33789428u);
            FUN_020A5B54(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789428u)) return; }
            L_02039600:
            Cycles += 1L + C.FetchCycles(33789408u, 6, true);
            Cycles += C.ReadWordCycles(33789464u);
            ctx.R6 = 35289072u;
            uint _alu_276 = ctx.R4;
            uint _alu_277 = 4u;
            uint _alu_278 = _alu_276 + _alu_277;
            ctx.N = (int)_alu_278 < 0;
            ctx.Z = _alu_278 == 0u;
            ctx.C = _alu_278 < _alu_276;
            ctx.V = (int)((_alu_276 ^ _alu_278) & (_alu_277 ^ _alu_278)) < 0;
            ctx.R3 = _alu_278;
            ctx.R0 = Word(ctx.R6);
            // With R4 = 1000, R3 = 1004, so R1 and R2 get the words at 1004 and 1008, and R3 is
            // left at 1012, one past the pair.
            uint _sp_279 = ctx.R3;
            uint _sp_280 = _sp_279;
            ctx.R1 = Read32(_sp_280);
            ctx.R2 = Read32((_sp_280 + 4u));
            Cycles -= C.SequentialSaving(_sp_280, 2, false);
            ctx.R3 = _sp_279 + 8u;
            Cycles += C.JumpCycles(34233132u, true);
            ctx.R14 = 33789441u;
            F.PushActiveCall(33789440u);
            FUN_020A5B2C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789440u)) return; }
            L_0203960C:
            Cycles += C.FetchCycles(33789440u, 5, true);
            ctx.R1 = 0u;
            uint _alu_281 = ctx.R5;
            uint _alu_282 = 0u;
            uint _alu_283 = _alu_281 + _alu_282;
            ctx.C = _alu_283 < _alu_281;
            ctx.V = (int)((_alu_281 ^ _alu_283) & (_alu_282 ^ _alu_283)) < 0;
            ctx.R0 = _alu_283;
            // R1 becomes the bitwise NOT of zero, 4294967295, so N ends set and Z clear, while C
            // and V come from the add of zero and are clear.
            uint _tmp_284 = ~ctx.R1;
            ctx.N = (int)_tmp_284 < 0;
            ctx.Z = _tmp_284 == 0u;
            ctx.R1 = _tmp_284;
            Cycles += C.JumpCycles(34285480u, true);
            ctx.R14 = 33789451u;
            F.PushActiveCall(33789450u);
            FUN_020B27A8(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789450u)) return; }
            L_02039616:
            Cycles += C.FetchCycles(33789440u, 3, true);
            ctx.R0 = Word(ctx.R6);
            Cycles += C.JumpCycles(34231196u, true);
            ctx.R14 = 33789457u;
            F.PushActiveCall(33789456u);
            FUN_020A539C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789456u)) return; }
            L_0203961A:
            Cycles += 1L + C.FetchCycles(33789440u, 2, true);
            // The block address is copied into R0 before R5 is overwritten by the reload of the
            // saved registers.
            uint _alu_285 = ctx.R5;
            uint _alu_286 = 0u;
            uint _alu_287 = _alu_285 + _alu_286;
            ctx.N = (int)_alu_287 < 0;
            ctx.Z = _alu_287 == 0u;
            ctx.C = _alu_287 < _alu_285;
            ctx.V = (int)((_alu_285 ^ _alu_287) & (_alu_286 ^ _alu_287)) < 0;
            ctx.R0 = _alu_287;
            uint _sp_288 = ctx.R13;
            uint _sp_289 = _sp_288;
            ctx.R4 = Read32(_sp_289);
            ctx.R5 = Read32((_sp_289 + 4u));
            ctx.R6 = Read32((_sp_289 + 8u));
            uint _pop6 = Read32((_sp_289 + 12u));
            Cycles -= C.SequentialSaving(_sp_289, 4, false);
            ctx.R13 = _sp_288 + 16u;
            Cycles += C.JumpCycles(_pop6, (_pop6 & 1u) != 0u);
            if ((_pop6 & 0xFFFFFFFEu) != _ra)
            {
                // Same redirect check as FUN_020395A4, with a window of 54 values from 33789414.
                if ((_pop6 & 0xFFFFFFFEu) - 33789414u < 54u) throw F.JumpError("FUN_020395E4", 33789458u, _pop6);
                uint _tail7 = ctx.R14;
                F.IndirectJump(ctx, _pop6);
                F.TailJump(ctx, _tail7, _ra);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_pop6 & 0x00000001u) << 5, 0x000000FF);
        }

        /// <summary>
        /// Takes a block in R0 and a pointer in R1, and calls FUN_020A5B2C three times with R0 set
        /// to the block's first word. R1 and R2 hold, in turn, the words at block+20 and block+24,
        /// at block+8 and block+12, and at R1+4 and R1+8, with R3 one past each pair. It then calls
        /// FUN_020A5BA0(first word, 2, 1, 1), and if that result is negative, FUN_020B2CBC on SP+4
        /// with the fixed value 34587780. Last come FUN_02019D10 on SP with 1, and FUN_020A5368 on
        /// the first word with 2.
        /// </summary>
        public static void FUN_0203961C(RecompContext ctx)
        {
            F.NoteEntry(33789468u);
            uint _ra = ctx.R14 & ~1u;
            if (F.HasPendingResume) { if (F.TakePendingResume(33789486u)) goto L_02039630; if (F.TakePendingResume(33789498u)) goto L_0203963A; if (F.TakePendingResume(33789508u)) goto L_02039644; if (F.TakePendingResume(33789520u)) goto L_0203964C; if (F.TakePendingResume(33789532u)) goto L_02039654; if (F.TakePendingResume(33789542u)) goto L_0203965E; if (F.TakePendingResume(33789550u)) goto L_02039666; }
            Cycles += 1L + C.FetchCycles(33789440u, 2, true) + C.FetchCycles(33789472u, 7, true);
            F.NoteBlock(ctx, 33789468u);
            if (Cycles >= NextEvent) F.HandleEvents(ctx, 33789468u);
            uint _sp_290 = ctx.R13;
            // Six words are saved: entry R1, R2 and R3 at SP, SP+4 and SP+8, then R4, R5 and the
            // link. The first three slots double as scratch space handed to FUN_020B2CBC and
            // FUN_02019D10, and whatever those callees leave there is reloaded into R1 to R3 on
            // exit.
            uint _sp_291 = _sp_290 - 24u;
            Write32(_sp_291, ctx.R1);
            Write32((_sp_291 + 4u), ctx.R2);
            Write32((_sp_291 + 8u), ctx.R3);
            Write32((_sp_291 + 12u), ctx.R4);
            Write32((_sp_291 + 16u), ctx.R5);
            Write32((_sp_291 + 20u), ctx.R14);
            Cycles -= C.SequentialSaving(_sp_291, 6, true);
            ctx.R13 = _sp_290 - 24u;
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R3 + 20u;
            uint _alu_292 = ctx.R1;
            uint _alu_293 = 0u;
            uint _alu_294 = _alu_292 + _alu_293;
            ctx.N = (int)_alu_294 < 0;
            ctx.Z = _alu_294 == 0u;
            ctx.C = _alu_294 < _alu_292;
            ctx.V = (int)((_alu_292 ^ _alu_294) & (_alu_293 ^ _alu_294)) < 0;
            // R4 holds the entry R1 pointer for the third word-pair read, then is replaced by the
            // block's first word.
            ctx.R4 = _alu_294;
            ctx.R0 = Word(ctx.R5);
            uint _sp_295 = ctx.R3;
            uint _sp_296 = _sp_295;
            ctx.R1 = Read32(_sp_296);
            ctx.R2 = Read32((_sp_296 + 4u));
            Cycles -= C.SequentialSaving(_sp_296, 2, false);
            ctx.R3 = _sp_295 + 8u;
            Cycles += C.JumpCycles(34233132u, true);
            ctx.R14 = 33789487u;
            F.PushActiveCall(33789486u);
            FUN_020A5B2C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789486u)) return; }
            L_02039630:
            Cycles += 1L + C.FetchCycles(33789472u, 6, true);
            ctx.R3 = ctx.R5;
            uint _alu_297 = ctx.R3;
            uint _alu_298 = 8u;
            uint _alu_299 = _alu_297 + _alu_298;
            ctx.N = (int)_alu_299 < 0;
            ctx.Z = _alu_299 == 0u;
            ctx.C = _alu_299 < _alu_297;
            ctx.V = (int)((_alu_297 ^ _alu_299) & (_alu_298 ^ _alu_299)) < 0;
            ctx.R3 = _alu_299;
            // The block's first word is reloaded before each call rather than kept in a register,
            // so a callee that changes it affects the next call.
            ctx.R0 = Word(ctx.R5);
            uint _sp_300 = ctx.R3;
            uint _sp_301 = _sp_300;
            ctx.R1 = Read32(_sp_301);
            ctx.R2 = Read32((_sp_301 + 4u));
            Cycles -= C.SequentialSaving(_sp_301, 2, false);
            ctx.R3 = _sp_300 + 8u;
            Cycles += C.JumpCycles(34233132u, true);
            ctx.R14 = 33789499u;
            F.PushActiveCall(33789498u);
            FUN_020A5B2C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789498u)) return; }
            L_0203963A:
            Cycles += 1L + C.FetchCycles(33789472u, 3, true) + C.FetchCycles(33789504u, 2, true);
            uint _alu_302 = ctx.R4;
            uint _alu_303 = 4u;
            uint _alu_304 = _alu_302 + _alu_303;
            ctx.N = (int)_alu_304 < 0;
            ctx.Z = _alu_304 == 0u;
            ctx.C = _alu_304 < _alu_302;
            ctx.V = (int)((_alu_302 ^ _alu_304) & (_alu_303 ^ _alu_304)) < 0;
            ctx.R3 = _alu_304;
            ctx.R0 = Word(ctx.R5);
            uint _sp_305 = ctx.R3;
            uint _sp_306 = _sp_305;
            ctx.R1 = Read32(_sp_306);
            ctx.R2 = Read32((_sp_306 + 4u));
            Cycles -= C.SequentialSaving(_sp_306, 2, false);
            ctx.R3 = _sp_305 + 8u;
            Cycles += C.JumpCycles(34233132u, true);
            ctx.R14 = 33789509u;
            F.PushActiveCall(33789508u);
            FUN_020A5B2C(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789508u)) return; }
            L_02039644:
            Cycles += C.FetchCycles(33789504u, 6, true);
            ctx.R0 = Word(ctx.R5);
            ctx.R1 = 2u;
            ctx.R2 = 1u;
            uint _movs_307 = 1u;
            ctx.N = (int)_movs_307 < 0;
            ctx.Z = _movs_307 == 0u;
            ctx.R3 = _movs_307;
            Cycles += C.JumpCycles(34233248u, true);
            ctx.R14 = 33789521u;
            F.PushActiveCall(33789520u);
            FUN_020A5BA0(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789520u)) return; }
            L_0203964C:
            Cycles += C.FetchCycles(33789504u, 2, true);
            // N equals V exactly when R0 is zero or positive as a signed value, and that skips
            // FUN_020B2CBC. For R0 = 4294967295 (-1), N is set and V clear, so the call runs.
            uint _cmp_308 = ctx.R0;
            uint _cmp_309 = 0u;
            uint _cmp_310 = _cmp_308 - _cmp_309;
            ctx.N = (int)_cmp_310 < 0;
            ctx.Z = _cmp_310 == 0u;
            ctx.C = _cmp_308 >= _cmp_309;
            ctx.V = (int)((_cmp_308 ^ _cmp_309) & (_cmp_308 ^ _cmp_310)) < 0;
            if (ctx.N == ctx.V)
            {
                Cycles += C.JumpCycles(33789532u, true);
                goto L_02039654;
            }
            Cycles += C.FetchCycles(33789504u, 4, true);
            Cycles += C.ReadWordCycles(33789552u);
            ctx.R1 = 34587780u;
            // R0 points at the saved-R2 slot, the second word of the scratch area.
            ctx.R0 = ctx.R13 + 4u;
            Cycles += C.JumpCycles(34286780u, true);
            ctx.R14 = 33789533u;
            F.PushActiveCall(33789532u);
            FUN_020B2CBC(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789532u)) return; }
            L_02039654:
            Cycles += C.FetchCycles(33789504u, 2, true) + C.FetchCycles(33789536u, 3, true);
            // The first word is read before FUN_02019D10 runs and kept in R4, so FUN_020A5368 gets
            // that earlier value.
            ctx.R4 = Word(ctx.R5);
            ctx.R0 = ctx.R13;
            uint _movs_311 = 1u;
            ctx.N = (int)_movs_311 < 0;
            ctx.Z = _movs_311 == 0u;
            ctx.R1 = _movs_311;
            Cycles += C.JumpCycles(33660176u, true);
            ctx.R14 = 33789543u;
            F.PushActiveCall(33789542u);
            FUN_02019D10(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789542u)) return; }
            L_0203965E:
            Cycles += C.FetchCycles(33789536u, 4, true);
            uint _alu_312 = ctx.R4;
            uint _alu_313 = 0u;
            uint _alu_314 = _alu_312 + _alu_313;
            // Only C and V come from this add of zero; N and Z are set just after by the move of 2
            // into R1.
            ctx.C = _alu_314 < _alu_312;
            ctx.V = (int)((_alu_312 ^ _alu_314) & (_alu_313 ^ _alu_314)) < 0;
            ctx.R0 = _alu_314;
            uint _movs_315 = 2u;
            ctx.N = (int)_movs_315 < 0;
            ctx.Z = _movs_315 == 0u;
            ctx.R1 = _movs_315;
            Cycles += C.JumpCycles(34231144u, true);
            ctx.R14 = 33789551u;
            F.PushActiveCall(33789550u);
            FUN_020A5368(ctx);
            F.PopActiveCall();
            if (F.IsUnwinding) { if (!F.TryResumeAt(33789550u)) return; }
            L_02039666:
            Cycles += 1L + C.FetchCycles(33789536u, 1, true);
            uint _sp_316 = ctx.R13;
            uint _sp_317 = _sp_316;
            ctx.R1 = Read32(_sp_317);
            ctx.R2 = Read32((_sp_317 + 4u));
            ctx.R3 = Read32((_sp_317 + 8u));
            ctx.R4 = Read32((_sp_317 + 12u));
            ctx.R5 = Read32((_sp_317 + 16u));
            uint _pop6 = Read32((_sp_317 + 20u));
            Cycles -= C.SequentialSaving(_sp_317, 6, false);
            ctx.R13 = _sp_316 + 24u;
            Cycles += C.JumpCycles(_pop6, (_pop6 & 1u) != 0u);
            if ((_pop6 & 0xFFFFFFFEu) != _ra)
            {
                // A popped target equal to the key after the FUN_020B2CBC call continues at
                // L_02039654 with R13 already past the popped frame. A target among the 86 values
                // from 33789470 up raises JumpError.
                if ((_pop6 & 0xFFFFFFFEu) == 33789532u) goto L_02039654;
                if ((_pop6 & 0xFFFFFFFEu) - 33789470u < 86u) throw F.JumpError("FUN_0203961C", 33789550u, _pop6);
                uint _tail7 = ctx.R14;
                F.IndirectJump(ctx, _pop6);
                F.TailJump(ctx, _tail7, _ra);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_pop6 & 0x00000001u) << 5, 0x000000FF);
        }

    }
}
