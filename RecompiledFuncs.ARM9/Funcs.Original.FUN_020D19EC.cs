/*
 * Runs a Thumb routine in C#. It saves R4–R7 and LR and reserves a 28-byte frame, then calls
 * helper routines to obtain an object pointer kept in R4. It then loops: each pass reads two
 * halfwords at fixed addresses, moves a running value up or down, and hands it to FUN_020D18AC.
 * The loop ends on a pass where bit value 1 or 2 of the first halfword is set, and the routine
 * returns 1 in R0. Every call is bracketed by PushActiveCall/PopActiveCall. During an unwind the
 * method returns at once, and a later entry with a pending resume address jumps straight to the
 * matching label.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs and outputs go through ctx. R0 on entry is an argument that is passed to
            /// FUN_020A532C and also kept at sp+16 and sp+24. On a normal return R0 is 1, and
            /// R4–R7, SP and the Thumb bit are restored from the saved frame.
            /// </summary>
            public static void FUN_020D19EC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34413036u);
                // Bit 0 of LR is the Thumb flag, so it is cleared here. The popped return address
                // is masked the same way at exit, and a match means a plain return to the caller.
                uint entryLr = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume means an earlier unwind left this routine mid-call. Each resume
                // address is the decimal form of a code address here. For example, 34413046 is
                // 0x020D19F6, the site noted by PushActiveCall before FUN_020A532C, so resuming
                // there continues just after that call.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413046u)) goto br_0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413066u)) goto br_1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413078u)) goto br_2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413084u)) goto br_3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413092u)) goto br_4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413100u)) goto br_5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413108u)) goto br_6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413120u)) goto br_7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413128u)) goto br_8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413146u)) goto br_9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413162u)) goto br_10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413182u)) goto br_11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413198u)) goto br_12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413208u)) goto br_13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413240u)) goto br_14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413242u)) goto br_15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413244u)) goto br_16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413264u)) goto br_17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413266u)) goto br_18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413268u)) goto br_19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413286u)) goto br_20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413294u)) goto br_21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413306u)) goto br_22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34413314u)) goto br_23;
                }
                // Adds the entry block's fetch cost before the event check, so HandleEvents sees a
                // count that includes this block.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d19e0u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34413036u);
                // Scheduled events run here and again at the loop head (br_8), and nowhere else
                // inside this routine's own code.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34413036u);
                }
                // Stores R4–R7 and LR from SP-20 upward, lowest register at the lowest address, as
                // a Thumb PUSH does. The exit path reads them back from the same offsets.
                uint _t2 = ctx.R13;
                uint _ea2 = _t2 - 20u;
                NTRModern.ARM9.Memory.Write32(_ea2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_ea2 + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_ea2 + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_ea2 + 12u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(_ea2 + 16u, ctx.R14);
                // The five back-to-back stores get the sequential-access saving, which is taken
                // off the count added for them.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ea2, 5, true);
                ctx.R13 = _t2 - 20u;
                // Frame layout: sp+0 is the word later passed as R1 to FUN_020A4490; sp+4 and sp+5
                // are two bytes handed to FUN_020D18AC; sp+8 is the counter; sp+12 and sp+20 hold
                // the FUN_020A532C result; sp+16 and sp+24 hold the entry argument.
                ctx.R13 = ctx.R13 - 28u;
                // Copies the argument into R5 with flag updates, because the call below overwrites
                // R0. Adding 0 always leaves C and V clear. For example, R0 = 0x80000000 gives N
                // set and Z clear.
                uint _as4 = ctx.R0;
                uint _am4 = 0u;
                uint _ar4 = _as4 + _am4;
                ctx.N = (int)_ar4 < 0;
                ctx.Z = _ar4 == 0u;
                ctx.C = _ar4 < _as4;
                ctx.V = (int)((_as4 ^ _ar4) & (_am4 ^ _ar4)) < 0;
                ctx.R5 = _ar4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a532cu, true);
                // The return address is the call site plus 1, so the odd value marks a Thumb
                // return. PushActiveCall records the even call-site address that the resume checks
                // use.
                ctx.R14 = 34413047u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413046u);
                Funcs.FUN_020A532C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is running and cannot resume at this call site, the routine
                // abandons its remaining work and returns at once.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413046u)) return;
            br_0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d19e0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a00u, 5, true);
                // R4 holds sp+12, the address of the word just stored from the FUN_020A532C
                // result. That address is passed to both FUN_02032D04 calls.
                ctx.R4 = ctx.R13 + 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                uint _as8 = ctx.R4;
                uint _am8 = 0u;
                uint _ar8 = _as8 + _am8;
                ctx.C = _ar8 < _as8;
                ctx.V = (int)((_as8 ^ _ar8) & (_am8 ^ _ar8)) < 0;
                ctx.R0 = _ar8;
                ctx.R1 = 1u;
                // Saves the entry argument twice. Only the copy at sp+16 is read again, at exit.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R5);
                uint _am12 = 1u;
                ctx.N = (int)_am12 < 0;
                ctx.Z = _am12 == 0u;
                // R5 = 1 is the default for a flag. The flag is cleared after the second
                // FUN_02032D04 call if that call returns 0.
                ctx.R5 = _am12;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032d04u, true);
                ctx.R14 = 34413067u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413066u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413066u)) return;
            br_1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a00u, 6, true);
                // R7 keeps the first FUN_02032D04 result. Its full value may be written at R4+40,
                // and its sign-extended low byte is used in the loop.
                ctx.R7 = ctx.R0;
                uint _as22 = ctx.R4;
                uint _am22 = 0u;
                uint _ar22 = _as22 + _am22;
                ctx.C = _ar22 < _as22;
                ctx.V = (int)((_as22 ^ _ar22) & (_am22 ^ _ar22)) < 0;
                ctx.R0 = _ar22;
                ctx.R1 = 0u;
                uint _am26 = 0u;
                ctx.N = (int)_am26 < 0;
                ctx.Z = _am26 == 0u;
                // R4 is zeroed before the call and read back at br_2. This relies on R4 being
                // callee-saved under the ARM procedure call standard.
                ctx.R4 = _am26;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032d04u, true);
                ctx.R14 = 34413079u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413078u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413078u)) return;
            br_2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a00u, 2, true);
                uint _ar36 = ctx.R0;
                // A non-zero result branches to br_3 with R5 still 1. A zero result copies R4 (0)
                // into R5.
                ctx.Z = _ar36 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a1cu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a00u, 1, true);
                    ctx.R5 = ctx.R4;
                }
            br_3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a00u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a20u, 1, true);
                // Selects the first argument for FUN_020D0E90 from R5. R5 = 1 keeps 197; R5 = 0
                // replaces it with 199.
                ctx.R0 = 197u;
                uint _ar46 = ctx.R5;
                uint _cm46 = 0u;
                uint _cr46 = _ar46 - _cm46;
                ctx.Z = _cr46 == 0u;
                ctx.C = _ar46 >= _cm46;
                ctx.V = (int)((_ar46 ^ _cm46) & (_ar46 ^ _cr46)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a24u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a20u, 1, true);
                    ctx.R0 = 199u;
                }
            br_4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a20u, 4, true);
                // FUN_020D0E90 is called with (197 or 199, 10, 0). Its result becomes R4, the base
                // for stores at +32, +36 and +40 and the first argument to FUN_0206A638 at exit.
                ctx.R1 = 10u;
                uint _am52 = 0u;
                ctx.N = (int)_am52 < 0;
                ctx.Z = _am52 == 0u;
                ctx.R2 = _am52;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0e90u, true);
                ctx.R14 = 34413101u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413100u);
                Funcs.FUN_020D0E90(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413100u)) return;
            br_5:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a20u, 3, true);
                ctx.R4 = ctx.R0;
                uint _ar60 = ctx.R5;
                uint _cm60 = 0u;
                uint _cr60 = _ar60 - _cm60;
                ctx.Z = _cr60 == 0u;
                ctx.C = _ar60 >= _cm60;
                ctx.V = (int)((_ar60 ^ _cm60) & (_ar60 ^ _cr60)) < 0;
                // R7 is stored at R4+40 only when the second FUN_02032D04 call returned non-zero
                // (R5 = 1).
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a34u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a20u, 1, true);
                    NTRModern.ARM9.Memory.Write32(ctx.R4 + 40u, ctx.R7);
                }
            br_6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a20u, 6, true);
                // Clears sp+0, sp+8 and R5 before the loop. If neither exit bit ever sets sp+0,
                // FUN_020A4490 receives 0 as R1.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                uint _am70 = 0u;
                ctx.N = (int)_am70 < 0;
                ctx.Z = _am70 == 0u;
                ctx.R5 = _am70;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8u, true);
                ctx.R14 = 34413121u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413120u);
                // FUN_020249A8 is called with R0 = 0.
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413120u)) return;
            br_7:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a40u, 4, true);
                // Sign-extends R7's low byte by shifting left 24 and then arithmetically right 24.
                // For example, R7 = 0x1F0 becomes 0xF0000000 and then 0xFFFFFFF0 (-16).
                ctx.R0 = ctx.R7 << 24;
                // R6 = 1 keeps the loop running. The jump to the test at br_21 sends control
                // straight into br_8, so the body always runs at least once.
                ctx.R6 = 1u;
                ctx.R7 = (uint)((int)ctx.R0 >> 24);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1aeeu, true);
                goto br_21;
            br_8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a40u, 7, true);
                // Marks the loop head and services due events on every pass.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34413128u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34413128u);
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d1b08u);
                ctx.R0 = 34771354u;
                ctx.R1 = 1u;
                // Loads the first halfword at a fixed address. R1 gets its bit value 1, and R0
                // keeps the whole halfword for the next test.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                // Shifting left then right by 16 zero-extends to 16 bits, as the Thumb code does.
                // A value of 0 or 1 is unchanged.
                ctx.R1 = ctx.R1 << 16;
                uint _vs98 = ctx.R1 >> 16;
                ctx.Z = _vs98 == 0u;
                ctx.R1 = _vs98;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a5au, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a40u, 2, true);
                    // With bit value 1 set, R5 is stored at sp+0 and the loop is marked to end. R5
                    // is 0 on the first pass and otherwise the last FUN_020D18AC result. The rest
                    // of this pass still runs before the test at br_21.
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
                    ctx.R6 = 0u;
                }
            br_9:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a40u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a60u, 2, true);
                // R0 still holds the loaded halfword, so this tests its bit value 2.
                ctx.R1 = 2u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint _vs112 = ctx.R0 >> 16;
                ctx.Z = _vs112 == 0u;
                ctx.R0 = _vs112;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a6au, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a60u, 3, true);
                    // R1 is 2 here, so R0 = 2 - 3 wraps to 0xFFFFFFFF (-1). Because this store
                    // comes after the bit-1 store, -1 wins in sp+0 when both bits are set.
                    uint _as116 = ctx.R1;
                    uint _sa116 = 3u;
                    uint _sr116 = _as116 - _sa116;
                    ctx.V = (int)((_as116 ^ _sa116) & (_as116 ^ _sr116)) < 0;
                    ctx.R0 = _sr116;
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R6 = 0u;
                }
            br_10:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a60u, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d1b0cu);
                // Loads the second halfword at a fixed address. Bit value 32 increments the
                // counter at sp+8.
                ctx.R0 = 34771358u;
                ctx.R1 = 32u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint _vs124 = ctx.R1 >> 16;
                ctx.Z = _vs124 == 0u;
                ctx.R1 = _vs124;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a7eu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a60u, 3, true);
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                    uint _as128 = ctx.R1;
                    uint _am128 = 1u;
                    uint _ar128 = _as128 + _am128;
                    ctx.V = (int)((_as128 ^ _ar128) & (_am128 ^ _ar128)) < 0;
                    ctx.R1 = _ar128;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
                }
            br_11:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a80u, 4, true);
                // R0 still holds the second halfword, so this tests bit value 16, which decrements
                // sp+8. With both 32 and 16 set, the counter ends unchanged. With only 16 set and
                // sp+8 = 0, it wraps to 0xFFFFFFFF.
                ctx.R1 = 16u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint _vs142 = ctx.R0 >> 16;
                ctx.N = (int)_vs142 < 0;
                ctx.Z = _vs142 == 0u;
                // C takes the last bit shifted out by the right shift, which is bit 15 of the
                // shifted value. That bit is always 0 here, since only bit 20 can be set after
                // masking with 16 and shifting.
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = _vs142;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a8eu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a80u, 3, true);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                    uint _as146 = ctx.R0;
                    uint _sa146 = 1u;
                    uint _sr146 = _as146 - _sa146;
                    ctx.N = (int)_sr146 < 0;
                    ctx.Z = _sr146 == 0u;
                    ctx.C = _as146 >= _sa146;
                    ctx.V = (int)((_as146 ^ _sa146) & (_as146 ^ _sr146)) < 0;
                    ctx.R0 = _sr146;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                }
            br_12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a80u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d1b10u);
                ctx.R1 = 34679460u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d1b14u);
                ctx.R2 = 34679480u;
                // Passes the address of the counter plus two fixed constants to FUN_02073324. The
                // returned value is written back over sp+8 below.
                ctx.R0 = ctx.R13 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02073324u, true);
                ctx.R14 = 34413209u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413208u);
                Funcs.FUN_02073324(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413208u)) return;
            br_13:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1a80u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1aa0u, 7, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // Stores the negated counter times 8 at R4+36. For example, a counter of 3 gives
                // 24 and then 0xFFFFFFE8 (-24).
                ctx.R0 = ctx.R0 << 3;
                ctx.R0 = 0u - ctx.R0;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 36u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d1b0cu);
                // Rereads the second halfword. Its bit value 64 raises R5, and the R0 copy is kept
                // for the bit 128 test at br_16.
                ctx.R0 = 34771358u;
                ctx.R1 = 64u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint _vs154 = ctx.R1 >> 16;
                ctx.Z = _vs154 == 0u;
                ctx.R1 = _vs154;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1abcu, true);
                    goto br_16;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1aa0u, 3, true);
                // The step depends on the counter: 0 gives a step of 1 (br_14), and any other
                // value gives 10 (br_15). For example, R5 = 5 with counter 2 becomes 15.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                uint _ar158 = ctx.R1;
                ctx.Z = _ar158 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1ab8u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1aa0u, 2, true);
                    ctx.R1 = 10u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1abau, true);
                    goto br_15;
                }
            br_14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1aa0u, 1, true);
                ctx.R1 = 1u;
            br_15:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1aa0u, 1, true);
                ctx.R5 = ctx.R5 + ctx.R1;
            br_16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1aa0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ac0u, 3, true);
                // R0 is still the halfword reread above, so bit value 128 lowers R5 by the same
                // counter-dependent step.
                ctx.R1 = 128u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint _vs184 = ctx.R0 >> 16;
                ctx.Z = _vs184 == 0u;
                ctx.R0 = _vs184;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1ad4u, true);
                    goto br_19;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ac0u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                uint _ar188 = ctx.R0;
                ctx.Z = _ar188 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1ad0u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ac0u, 2, true);
                    ctx.R0 = 10u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1ad2u, true);
                    goto br_18;
                }
            br_17:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ac0u, 1, true);
                ctx.R0 = 1u;
            br_18:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ac0u, 1, true);
                // The subtraction wraps: R5 = 0 with step 1 gives 0xFFFFFFFF. Only the low byte
                // reaches memory below.
                ctx.R5 = ctx.R5 - ctx.R0;
            br_19:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ac0u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ae0u, 3, true);
                ctx.R0 = ctx.R13 + 4u;
                // Packs two bytes: R7's low byte at sp+4 and R5's low byte at sp+5. FUN_020D18AC
                // then gets R0 = sp+5, R1 = a fixed constant and R2 = sp+4.
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R7);
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 1u, (byte)ctx.R5);
                ctx.R0 = ctx.R13 + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d1b18u);
                ctx.R1 = 34679369u;
                uint _as250 = ctx.R0;
                uint _am250 = 1u;
                uint _ar250 = _as250 + _am250;
                ctx.N = (int)_ar250 < 0;
                ctx.Z = _ar250 == 0u;
                ctx.C = _ar250 < _as250;
                ctx.V = (int)((_as250 ^ _ar250) & (_am250 ^ _ar250)) < 0;
                ctx.R0 = _ar250;
                ctx.R2 = ctx.R13 + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d18acu, true);
                ctx.R14 = 34413287u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413286u);
                Funcs.FUN_020D18AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413286u)) return;
            br_20:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ae0u, 4, true);
                uint _as284 = ctx.R0;
                uint _am284 = 0u;
                uint _ar284 = _as284 + _am284;
                ctx.N = (int)_ar284 < 0;
                ctx.Z = _ar284 == 0u;
                ctx.C = _ar284 < _as284;
                ctx.V = (int)((_as284 ^ _ar284) & (_am284 ^ _ar284)) < 0;
                // The FUN_020D18AC result becomes the new R5, carried into the next pass, and is
                // written at R4+32.
                ctx.R5 = _ar284;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 32u, ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8u, true);
                ctx.R14 = 34413295u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413294u);
                // FUN_020249A8 is called again each pass, this time with R0 holding the
                // FUN_020D18AC result.
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413294u)) return;
            br_21:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ae0u, 2, true);
                // Loop test. R6 is cleared only when bit value 1 or 2 of the first halfword is
                // set, so any other pass returns to br_8.
                uint _ar304 = ctx.R6;
                uint _cm304 = 0u;
                uint _cr304 = _ar304 - _cm304;
                ctx.Z = _cr304 == 0u;
                ctx.V = (int)((_ar304 ^ _cm304) & (_ar304 ^ _cr304)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d1a48u, true);
                    goto br_8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ae0u, 4, true);
                uint _as312 = ctx.R4;
                uint _am312 = 0u;
                uint _ar312 = _as312 + _am312;
                ctx.C = _ar312 < _as312;
                ctx.V = (int)((_as312 ^ _ar312) & (_am312 ^ _ar312)) < 0;
                // After the loop, FUN_0206A638 is called with the object from R4 and 0.
                ctx.R0 = _ar312;
                uint _am328 = 0u;
                ctx.N = (int)_am328 < 0;
                ctx.Z = _am328 == 0u;
                ctx.R1 = _am328;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206a638u, true);
                ctx.R14 = 34413307u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413306u);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413306u)) return;
            br_22:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1ae0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1b00u, 1, true);
                // FUN_020A4490 gets the entry argument from sp+16 and the sp+0 word: 0, the last
                // R5 copy, or -1.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4490u, true);
                ctx.R14 = 34413315u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34413314u);
                Funcs.FUN_020A4490(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34413314u)) return;
            br_23:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d1b00u, 3, true);
                uint _am332 = 1u;
                ctx.N = (int)_am332 < 0;
                ctx.Z = _am332 == 0u;
                // Loads the return value 1 into R0 before the frame is released.
                ctx.R0 = _am332;
                // Releases the 28-byte area first, so SP points at the 20 bytes saved at entry.
                // R4–R7 and the return address are then read back in push order.
                ctx.R13 = ctx.R13 + 28u;
                uint _t338 = ctx.R13;
                uint _p338 = _t338;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_p338);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_p338 + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_p338 + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_p338 + 12u);
                uint _pc338 = NTRModern.ARM9.Memory.Read32(_p338 + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_p338, 5, false);
                ctx.R13 = _t338 + 20u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pc338, (_pc338 & 1) != 0);
                // A popped address that differs from the entry LR is handled below; a matching one
                // falls through to a plain return.
                if ((_pc338 & 0xFFFFFFFEu) != entryLr)
                {
                    uint _savedLr;
                    uint _rt338 = _pc338 & 0xFFFFFFFEu;
                    // Splits the known in-function branch targets by address range, then switches
                    // to the matching label.
                    if (_rt338 <= 0x020d1a5au)
                    {
                        if (_rt338 <= 0x020d1a24u)
                        {
                            switch (_rt338)
                            {
                                case 0x020d1a1cu: goto br_3;
                                case 0x020d1a24u: goto br_4;
                            }
                        }
                        else
                        {
                            switch (_rt338)
                            {
                                case 0x020d1a34u: goto br_6;
                                case 0x020d1a48u: goto br_8;
                                case 0x020d1a5au: goto br_9;
                            }
                        }
                    }
                    else if (_rt338 <= 0x020d1a8eu)
                    {
                        switch (_rt338)
                        {
                            case 0x020d1a6au: goto br_10;
                            case 0x020d1a7eu: goto br_11;
                            case 0x020d1a8eu: goto br_12;
                        }
                    }
                    else
                    {
                        switch (_rt338)
                        {
                            case 0x020d1ab8u: goto br_14;
                            case 0x020d1abau: goto br_15;
                            case 0x020d1abcu: goto br_16;
                            case 0x020d1ad0u: goto br_17;
                            case 0x020d1ad2u: goto br_18;
                            case 0x020d1ad4u: goto br_19;
                            case 0x020d1aeeu: goto br_21;
                        }
                    }
                    // Unsigned subtraction makes the check cover 0x020D19EE up to 0x020D1B1B. An
                    // address below that range wraps to a large value and fails the test. An
                    // address inside the routine that is not a listed target raises JumpError.
                    if (_rt338 - 0x020d19eeu < 0x12eu)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D19EC", 0x020d1b06u, _pc338);
                    // Any other target is handed to IndirectJump, and TailJump then continues with
                    // the saved LR and the entry LR.
                    _savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc338);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLr, entryLr);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb bit, as an
                // interworking return does.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_pc338 & 1) << 5, 0xFF);
                return;
            }
        }
    }
}
