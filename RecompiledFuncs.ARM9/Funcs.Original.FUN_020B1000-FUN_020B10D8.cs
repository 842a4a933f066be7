/*
 * Runs three routines at fixed guest addresses on the shared RecompContext register set, adding
 * CPU cycles to Scheduler.Cycles as it goes. FUN_020B1000 saves registers and keeps its R0
 * argument in R5. It then makes a fixed series of calls with that object and mostly constant
 * arguments, and returns 0. FUN_020B10B8 calls two code addresses read from a table at the
 * object's first word, and returns 1 when their results match and 0 when they differ. FUN_020B10D8
 * loads the word at offset 4 and transfers control to a fixed code address. Every call site
 * records an active call and checks for unwinding, and a re-entry with a pending resume jumps
 * straight to the label after the matching call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object in R0 and keeps it in R5 for every call. The first call's result goes
        /// to R6 and is handed back to FUN_020A5334 at the end. In between, three rounds each call
        /// FUN_020A4458, FUN_020B0BEC and FUN_020A53D4 with different constants. The routine
        /// returns 0 in R0.
        /// </summary>
        public static void FUN_020B1000(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B1000u);
            // This is the return address expected when the frame is popped, with the state bit
            // cleared, so an entry with R14 = 0x020B1009 expects 0x020B1008.
            uint __callTarget_17 = ctx.R14 & ~1u;
            // When resuming, control skips the prologue and goes to the label after the call whose
            // return address is pending. Any new call site needs an entry here as well as the
            // matching TryResumeAt check after the call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B1008u)) goto __retaddr_020B1008;
                if (Recomp.TakePendingResume(0x020B101Eu)) goto __retaddr_020B101E;
                if (Recomp.TakePendingResume(0x020B102Cu)) goto __retaddr_020B102C;
                if (Recomp.TakePendingResume(0x020B1038u)) goto __retaddr_020B1038;
                if (Recomp.TakePendingResume(0x020B1044u)) goto __retaddr_020B1044;
                if (Recomp.TakePendingResume(0x020B104Eu)) goto __retaddr_020B104E;
                if (Recomp.TakePendingResume(0x020B1058u)) goto __retaddr_020B1058;
                if (Recomp.TakePendingResume(0x020B1062u)) goto __retaddr_020B1062;
                if (Recomp.TakePendingResume(0x020B106Cu)) goto __retaddr_020B106C;
                if (Recomp.TakePendingResume(0x020B1076u)) goto __retaddr_020B1076;
                if (Recomp.TakePendingResume(0x020B1080u)) goto __retaddr_020B1080;
                if (Recomp.TakePendingResume(0x020B1088u)) goto __retaddr_020B1088;
            }

            // Fetch cost for the first instruction block. Pending scheduler events are handled
            // only here at entry, not between the later calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1000u, 4, true);
            Recomp.NoteBlock(ctx, 0x020B1000u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B1000u);
            // Pushes R1–R7 and R14 as eight words below SP, lowest register at the lowest address,
            // then charges the reduced cost of a sequential burst.
            uint frameBase = ctx.R13;
            uint spillBase = frameBase - 32;
            Memory.Write32(spillBase, ctx.R1);
            Memory.Write32(spillBase + 4, ctx.R2);
            Memory.Write32(spillBase + 8, ctx.R3);
            Memory.Write32(spillBase + 12, ctx.R4);
            Memory.Write32(spillBase + 16, ctx.R5);
            Memory.Write32(spillBase + 20, ctx.R6);
            Memory.Write32(spillBase + 24, ctx.R7);
            Memory.Write32(spillBase + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillBase, 8, true);
            ctx.R13 = frameBase - 32;
            uint __in_19 = 0;
            // Adding 0 copies R0 into R5 while setting flags from the value. C and V always come
            // out false. For example, R0 = 0x80000000 gives N=1, Z=0, C=0, V=0.
            uint __add_edi_esi_25 = ctx.R0 + __in_19;
            ctx.N = (int)__add_edi_esi_25 < 0;
            ctx.Z = __add_edi_esi_25 == 0;
            ctx.C = __add_edi_esi_25 < ctx.R0;
            ctx.V = ((ctx.R0 ^ __add_edi_esi_25) & (__in_19 ^ __add_edi_esi_25) & 0x80000000u) != 0;
            ctx.R5 = __add_edi_esi_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // The return address has bit 0 set. PushActiveCall and TryResumeAt use the even form
            // 0x020B1008, which matches the resume label below.
            ctx.R14 = 0x020B1009u;
            Recomp.PushActiveCall(0x020B1008u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, control leaves the
            // routine without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1008u)) return;
        __retaddr_020B1008:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1000u, 11, true);
            // The result of FUN_020A532C is held in R6 until the final call.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B108Cu);
            ctx.R0 = 0x0210A9B4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1090u);
            ctx.R1 = 0x0210A9E4u;
            // SP now equals the old spill base, so these two stores overwrite the saved R1 and R2
            // slots with the constants passed on the stack. At return, R1 and R2 are reloaded with
            // these constants rather than the caller's values.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1094u);
            ctx.R0 = 0x0210AAC4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1098u);
            // R0–R3 plus the two stack words form the arguments for FUN_020B1C18. R0 is the
            // object, copied from R5 just below.
            ctx.R2 = 0x80000001u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B109Cu);
            ctx.R3 = 0x0210AA30u;
            uint __in_69 = ctx.R5;
            uint __add_edi_eax_75 = __in_69 + 0u;
            ctx.N = (int)__add_edi_eax_75 < 0;
            ctx.Z = __add_edi_eax_75 == 0;
            ctx.C = __add_edi_eax_75 < __in_69;
            ctx.V = ((__in_69 ^ __add_edi_eax_75) & (0u ^ __add_edi_eax_75) & 0x80000000u) != 0;
            ctx.R0 = __add_edi_eax_75;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1C18u, true);
            ctx.R14 = 0x020B101Fu;
            Recomp.PushActiveCall(0x020B101Eu);
            Funcs.FUN_020B1C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B101Eu)) return;
        __retaddr_020B101E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1000u, 1, true) + CPUTiming.FetchCycles(0x020B1020u, 6, true);
            ctx.R7 = 0;
            // R7 becomes 0xFFFFFFFF and is kept across the following calls as the R2 argument of
            // each FUN_020A4458 call.
            ctx.R7 = ~ctx.R7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10A0u);
            ctx.R1 = 0x0210AA7Eu;
            ctx.R0 = ctx.R5;
            uint __and_r7eax_95 = ctx.R7;
            uint arg_347 = 0;
            uint __add_r7eax_101 = __and_r7eax_95 + arg_347;
            ctx.N = (int)__add_r7eax_101 < 0;
            ctx.Z = __add_r7eax_101 == 0;
            ctx.C = __add_r7eax_101 < __and_r7eax_95;
            ctx.V = ((__and_r7eax_95 ^ __add_r7eax_101) & (arg_347 ^ __add_r7eax_101) & 0x80000000u) != 0;
            ctx.R2 = __add_r7eax_101;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458u, true);
            ctx.R14 = 0x020B102Du;
            Recomp.PushActiveCall(0x020B102Cu);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B102Cu)) return;
        __retaddr_020B102C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1020u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10A4u);
            ctx.R1 = 0x020FA12Cu;
            uint __in_122 = ctx.R5;
            uint __add_edi_eax_128 = __in_122 + 0u;
            ctx.C = __add_edi_eax_128 < __in_122;
            ctx.V = ((__in_122 ^ __add_edi_eax_128) & (0u ^ __add_edi_eax_128) & 0x80000000u) != 0;
            ctx.R0 = __add_edi_eax_128;
            // R4 is zeroed here and R2 is set to 0 for FUN_020B0BEC.
            ctx.R4 = 0;
            uint __and_r4r4_135 = 0;
            ctx.N = (int)__and_r4r4_135 < 0;
            ctx.Z = __and_r4r4_135 == 0;
            ctx.R2 = __and_r4r4_135;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0BECu, true);
            ctx.R14 = 0x020B1039u;
            Recomp.PushActiveCall(0x020B1038u);
            Funcs.FUN_020B0BEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1038u)) return;
        __retaddr_020B1038:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1020u, 4, true) + CPUTiming.FetchCycles(0x020B1040u, 2, true);
            // If R4 still holds the 0 set before the previous call, subtracting 3 wraps it to
            // 0xFFFFFFFD. That value is then passed in R1 to each FUN_020A53D4 call.
            ctx.R4 = ctx.R4 - 3U;
            ctx.R0 = ctx.R5;
            uint __in_138 = ctx.R4;
            uint __add_r4eax_141 = __in_138 + 0u;
            ctx.C = __add_r4eax_141 < __in_138;
            ctx.V = ((__in_138 ^ __add_r4eax_141) & (0u ^ __add_r4eax_141) & 0x80000000u) != 0;
            ctx.R1 = __add_r4eax_141;
            uint __and_r2r2_147 = 0;
            ctx.N = (int)__and_r2r2_147 < 0;
            ctx.Z = __and_r2r2_147 == 0;
            ctx.R2 = __and_r2r2_147;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4u, true);
            ctx.R14 = 0x020B1045u;
            Recomp.PushActiveCall(0x020B1044u);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1044u)) return;
        __retaddr_020B1044:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1040u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10A8u);
            ctx.R1 = 0x0210AA85u;
            ctx.R0 = ctx.R5;
            // The second round repeats the first with different constants in R1. R7 still supplies
            // 0xFFFFFFFF.
            uint __and_r7eax_154 = ctx.R7;
            uint arg_379 = 0;
            uint __add_r7eax_160 = __and_r7eax_154 + arg_379;
            ctx.N = (int)__add_r7eax_160 < 0;
            ctx.Z = __add_r7eax_160 == 0;
            ctx.C = __add_r7eax_160 < __and_r7eax_154;
            ctx.V = ((__and_r7eax_154 ^ __add_r7eax_160) & (arg_379 ^ __add_r7eax_160) & 0x80000000u) != 0;
            ctx.R2 = __add_r7eax_160;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458u, true);
            ctx.R14 = 0x020B104Fu;
            Recomp.PushActiveCall(0x020B104Eu);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B104Eu)) return;
        __retaddr_020B104E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1040u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10ACu);
            ctx.R1 = 0x020FA0E0u;
            uint __in_175 = ctx.R5;
            uint __add_edi_eax_181 = __in_175 + 0u;
            ctx.C = __add_edi_eax_181 < __in_175;
            ctx.V = ((__in_175 ^ __add_edi_eax_181) & (0u ^ __add_edi_eax_181) & 0x80000000u) != 0;
            ctx.R0 = __add_edi_eax_181;
            uint __and_r4r4_188 = 0;
            ctx.N = (int)__and_r4r4_188 < 0;
            ctx.Z = __and_r4r4_188 == 0;
            ctx.R2 = __and_r4r4_188;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0BECu, true);
            ctx.R14 = 0x020B1059u;
            Recomp.PushActiveCall(0x020B1058u);
            Funcs.FUN_020B0BEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1058u)) return;
        __retaddr_020B1058:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1040u, 4, true) + CPUTiming.FetchCycles(0x020B1060u, 1, true);
            ctx.R0 = ctx.R5;
            uint __in_190 = ctx.R4;
            uint __add_r4eax_193 = __in_190 + 0u;
            ctx.C = __add_r4eax_193 < __in_190;
            ctx.V = ((__in_190 ^ __add_r4eax_193) & (0u ^ __add_r4eax_193) & 0x80000000u) != 0;
            ctx.R1 = __add_r4eax_193;
            uint __and_r2r2_199 = 0;
            ctx.N = (int)__and_r2r2_199 < 0;
            ctx.Z = __and_r2r2_199 == 0;
            ctx.R2 = __and_r2r2_199;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4u, true);
            ctx.R14 = 0x020B1063u;
            Recomp.PushActiveCall(0x020B1062u);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1062u)) return;
        __retaddr_020B1062:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1060u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10B0u);
            ctx.R1 = 0x0210AA8Bu;
            ctx.R0 = ctx.R5;
            uint __and_r7eax_206 = ctx.R7;
            uint arg_3A8 = 0;
            uint __add_r7eax_212 = __and_r7eax_206 + arg_3A8;
            ctx.N = (int)__add_r7eax_212 < 0;
            ctx.Z = __add_r7eax_212 == 0;
            ctx.C = __add_r7eax_212 < __and_r7eax_206;
            ctx.V = ((__and_r7eax_206 ^ __add_r7eax_212) & (arg_3A8 ^ __add_r7eax_212) & 0x80000000u) != 0;
            ctx.R2 = __add_r7eax_212;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458u, true);
            ctx.R14 = 0x020B106Du;
            Recomp.PushActiveCall(0x020B106Cu);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B106Cu)) return;
        __retaddr_020B106C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1060u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10B4u);
            ctx.R1 = 0x020FA178u;
            uint __in_226 = ctx.R5;
            uint __add_edi_eax_232 = __in_226 + 0u;
            ctx.C = __add_edi_eax_232 < __in_226;
            ctx.V = ((__in_226 ^ __add_edi_eax_232) & (0u ^ __add_edi_eax_232) & 0x80000000u) != 0;
            ctx.R0 = __add_edi_eax_232;
            uint __and_r4r4_239 = 0;
            ctx.N = (int)__and_r4r4_239 < 0;
            ctx.Z = __and_r4r4_239 == 0;
            ctx.R2 = __and_r4r4_239;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0BECu, true);
            ctx.R14 = 0x020B1077u;
            Recomp.PushActiveCall(0x020B1076u);
            Funcs.FUN_020B0BEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1076u)) return;
        __retaddr_020B1076:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1060u, 5, true);
            ctx.R0 = ctx.R5;
            uint __in_241 = ctx.R4;
            uint __add_r4eax_244 = __in_241 + 0u;
            ctx.C = __add_r4eax_244 < __in_241;
            ctx.V = ((__in_241 ^ __add_r4eax_244) & (0u ^ __add_r4eax_244) & 0x80000000u) != 0;
            ctx.R1 = __add_r4eax_244;
            uint __and_r2r2_250 = 0;
            ctx.N = (int)__and_r2r2_250 < 0;
            ctx.Z = __and_r2r2_250 == 0;
            ctx.R2 = __and_r2r2_250;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4u, true);
            ctx.R14 = 0x020B1081u;
            Recomp.PushActiveCall(0x020B1080u);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1080u)) return;
        __retaddr_020B1080:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1080u, 4, true);
            // The last call gets the object in R0 and the saved first result from R6 in R1.
            ctx.R0 = ctx.R5;
            uint __in_256 = ctx.R6;
            uint __add_r6eax_259 = __in_256 + 0u;
            ctx.N = (int)__add_r6eax_259 < 0;
            ctx.Z = __add_r6eax_259 == 0;
            ctx.C = __add_r6eax_259 < __in_256;
            ctx.V = ((__in_256 ^ __add_r6eax_259) & (0u ^ __add_r6eax_259) & 0x80000000u) != 0;
            ctx.R1 = __add_r6eax_259;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5334u, true);
            ctx.R14 = 0x020B1089u;
            Recomp.PushActiveCall(0x020B1088u);
            Funcs.FUN_020A5334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1088u)) return;
        __retaddr_020B1088:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B1080u, 2, true);
            // R0 = 0 is the return value, and N and Z are set as for a zero result.
            uint __and_eaxeax_265 = 0;
            ctx.N = (int)__and_eaxeax_265 < 0;
            ctx.Z = __and_eaxeax_265 == 0;
            ctx.R0 = __and_eaxeax_265;
            uint sp_268 = ctx.R13;
            uint ldmBase_269 = sp_268;
            // The popped words return in push order. The slot that held R14 becomes the jump
            // target and is not written back to a register.
            ctx.R1 = Memory.Read32(ldmBase_269);
            ctx.R2 = Memory.Read32(ldmBase_269 + 4);
            ctx.R3 = Memory.Read32(ldmBase_269 + 8);
            ctx.R4 = Memory.Read32(ldmBase_269 + 12);
            ctx.R5 = Memory.Read32(ldmBase_269 + 16);
            ctx.R6 = Memory.Read32(ldmBase_269 + 20);
            ctx.R7 = Memory.Read32(ldmBase_269 + 24);
            uint ldmLast_18 = Memory.Read32(ldmBase_269 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmBase_269, 8, false);
            // Releases the 32-byte frame, so SP is back to its value at entry.
            ctx.R13 = sp_268 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldmLast_18, (ldmLast_18 & 1) != 0);
            // A popped address equal to the entry return address means a plain return. Any other
            // address is treated as a computed jump.
            if ((ldmLast_18 & ~1u) != __callTarget_17)
            {
                // An address inside this routine's own code range has no resume label here, so it
                // is reported as a jump error.
                if ((ldmLast_18 & ~1u) is >= 0x020B1002u and <= 0x020B10B7u)
                {
                    throw Recomp.JumpError($"FUN_020B1000", 0x020B108Au, ldmLast_18);
                }
                // R14 is captured before IndirectJump runs, so that TailJump gets the link value
                // as it stood when the jump was made.
                uint __retaddr_heap_17 = ctx.R14;
                Recomp.IndirectJump(ctx, ldmLast_18);
                Recomp.TailJump(ctx, __retaddr_heap_17, __callTarget_17);
            }
            // CPSR bit 5 is copied from bit 0 of the return address, and only the low byte is
            // written. With the return address = 0x02000001, bit 5 becomes 1.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ldmLast_18 & 1u) << 5), 0x000000FF);
        }

        /// <summary>
        /// Saves R3–R5 and R14 and keeps the object in R5. It calls the entry at offset 0xC of the
        /// table whose address is the object's first word, and keeps that result in R4. It then
        /// calls the entry at offset 0x10 and subtracts that result from R4. An equal pair returns
        /// 1; any other pair returns 0.
        /// </summary>
        public static void FUN_020B10B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B10B8u);
            uint __callTarget_17 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B10C2u)) goto __retaddr_020B10C2;
                if (Recomp.TakePendingResume(0x020B10CCu)) goto __retaddr_020B10CC;
                if (Recomp.TakePendingResume(0x020B10D4u)) goto __retaddr_020B10D4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B10A0u, 4, true) + CPUTiming.FetchCycles(0x020B10C0u, 1, true);
            Recomp.NoteBlock(ctx, 0x020B10B8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B10B8u);
            uint frameBase = ctx.R13;
            uint spillBase = frameBase - 16;
            Memory.Write32(spillBase, ctx.R3);
            Memory.Write32(spillBase + 4, ctx.R4);
            Memory.Write32(spillBase + 8, ctx.R5);
            Memory.Write32(spillBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillBase, 4, true);
            ctx.R13 = frameBase - 16;
            // R1 gets the table address stored in the first word of the object, before R0 is
            // copied to R5.
            ctx.R1 = Loads.Word(ctx.R0);
            uint __in_19 = 0;
            uint __add_edi_esi_25 = ctx.R0 + __in_19;
            ctx.N = (int)__add_edi_esi_25 < 0;
            ctx.Z = __add_edi_esi_25 == 0;
            ctx.C = __add_edi_esi_25 < ctx.R0;
            ctx.V = ((ctx.R0 ^ __add_edi_esi_25) & (__in_19 ^ __add_edi_esi_25) & 0x80000000u) != 0;
            ctx.R5 = __add_edi_esi_25;
            // The call target is read at table + 0xC. With a table at 0x02100000, the target comes
            // from 0x0210000C.
            ctx.R1 = Loads.Word(ctx.R1 + 0xCu);
            uint __callTarget_12 = ctx.R1;
            ctx.R14 = 0x020B10C3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__callTarget_12, (__callTarget_12 & 1) != 0);
            ctx.R14 = 0x020B10C3u;
            // LookupFunc resolves the computed address to a callable routine. Unlike the fixed
            // calls, this site does not push an active-call record.
            Recomp.LookupFunc(__callTarget_12)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B10C2u)) return;
        __retaddr_020B10C2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B10C0u, 5, true);
            // The first result is kept in R4, and the object is restored to R0 for the second
            // call.
            ctx.R4 = ctx.R0;
            uint __in_58 = ctx.R5;
            uint __add_r5eax_61 = __in_58 + 0u;
            ctx.N = (int)__add_r5eax_61 < 0;
            ctx.Z = __add_r5eax_61 == 0;
            ctx.C = __add_r5eax_61 < __in_58;
            ctx.V = ((__in_58 ^ __add_r5eax_61) & (0u ^ __add_r5eax_61) & 0x80000000u) != 0;
            ctx.R0 = __add_r5eax_61;
            ctx.R1 = Loads.Word(ctx.R0);
            // The second target comes from table + 0x10, the next word after the first entry.
            ctx.R1 = Loads.Word(ctx.R1 + 0x10u);
            uint __callTarget_22 = ctx.R1;
            ctx.R14 = 0x020B10CDu;
            Scheduler.Cycles += CPUTiming.JumpCycles(__callTarget_22, (__callTarget_22 & 1) != 0);
            ctx.R14 = 0x020B10CDu;
            Recomp.LookupFunc(__callTarget_22)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B10CCu)) return;
        __retaddr_020B10CC:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B10C0u, 2, true);
            // The compare computes R4 minus R0 only to set flags, and Z decides the result.
            // Results of 5 and 5 give a difference of 0, Z=1, and a return value of 1.
            uint __sub_r4eaxp_72 = ctx.R4;
            uint __minuend_73 = ctx.R0;
            uint __difference_74 = __sub_r4eaxp_72 - __minuend_73;
            ctx.Z = __difference_74 == 0;
            ctx.C = __sub_r4eaxp_72 >= __minuend_73;
            ctx.V = ((__sub_r4eaxp_72 ^ __minuend_73) & (__sub_r4eaxp_72 ^ __difference_74) & 0x80000000u) != 0;
            // The equal path pops R3–R5 and the return address and returns 1 in R0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B10C0u, 2, true);
                uint __eaxeax_79 = 1;
                ctx.N = (int)__eaxeax_79 < 0;
                ctx.Z = __eaxeax_79 == 0;
                ctx.R0 = __eaxeax_79;
                uint sp_82 = ctx.R13;
                uint ldmBase_83 = sp_82;
                ctx.R3 = Memory.Read32(ldmBase_83);
                ctx.R4 = Memory.Read32(ldmBase_83 + 4);
                ctx.R5 = Memory.Read32(ldmBase_83 + 8);
                uint ldmLast_32 = Memory.Read32(ldmBase_83 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmBase_83, 4, false);
                ctx.R13 = sp_82 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ldmLast_32, (ldmLast_32 & 1) != 0);
                if ((ldmLast_32 & ~1u) != __callTarget_17)
                {
                    // A popped address that is one of this routine's own return labels resumes
                    // execution at that label instead of leaving the routine.
                    switch (ldmLast_32 & ~1u)
                    {
                        case 0x020B10C2u:
                        {
                            goto __retaddr_020B10C2;
                        }
                        case 0x020B10CCu:
                        {
                            goto __retaddr_020B10CC;
                        }
                        case 0x020B10D4u:
                        {
                            goto __retaddr_020B10D4;
                        }
                    }
                    // Any other address inside the routine's range has no matching label and
                    // raises a jump error.
                    if ((ldmLast_32 & ~1u) is >= 0x020B10BAu and <= 0x020B10D7u)
                    {
                        throw Recomp.JumpError($"FUN_020B10B8", 0x020B10D2u, ldmLast_32);
                    }
                    uint __retaddr_heap_32 = ctx.R14;
                    Recomp.IndirectJump(ctx, ldmLast_32);
                    Recomp.TailJump(ctx, __retaddr_heap_32, __callTarget_17);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ldmLast_32 & 1u) << 5), 0x000000FF);
                return;
            }
            // Charges the branch to the shared return-0 path at 0x020B10D4, which can also be
            // reached through the resume list.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B10D4u, true);
        __retaddr_020B10D4:

            uint sp_85;
            uint ldmLast_100;
            uint ldmBase_84;
            // The return-0 epilogue pops the frame and checks the popped address. The entry return
            // address exits through the CPSR write below. The two call labels jump back into the
            // body, and 0x020B10D4 itself runs this epilogue again with the next frame.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B10C0u, 2, true);
                uint __eaxeax_88 = 0;
                ctx.N = (int)__eaxeax_88 < 0;
                ctx.Z = __eaxeax_88 == 0;
                ctx.R0 = __eaxeax_88;
                sp_85 = ctx.R13;
                ldmBase_84 = sp_85;
                ctx.R3 = Memory.Read32(ldmBase_84);
                ctx.R4 = Memory.Read32(ldmBase_84 + 4);
                ctx.R5 = Memory.Read32(ldmBase_84 + 8);
                ldmLast_100 = Memory.Read32(ldmBase_84 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmBase_84, 4, false);
                ctx.R13 = sp_85 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ldmLast_100, (ldmLast_100 & 1) != 0);
                // The expected return address skips the switch and goes to the single exit that
                // updates CPSR from the popped address.
                if ((ldmLast_100 & ~1u) == __callTarget_17)
                    goto __needed_124;
                switch (ldmLast_100 & ~1u)
                {
                    case 0x020B10C2u:
                    {
                        goto __retaddr_020B10C2;
                    }
                    case 0x020B10CCu:
                    {
                        goto __retaddr_020B10CC;
                    }
                }
            } while ((ldmLast_100 & ~1u) == 0x020B10D4u);
            // The loop ends on any address other than the known labels, so only unknown targets
            // reach this range check.
            if ((ldmLast_100 & ~1u) is >= 0x020B10BAu and <= 0x020B10D7u)
            {
                throw Recomp.JumpError($"FUN_020B10B8", 0x020B10D6u, ldmLast_100);
            }
            // Unknown targets outside the routine go through IndirectJump and then TailJump, with
            // R14 captured just before.
            uint __retaddr_heap_105 = ctx.R14;
            Recomp.IndirectJump(ctx, ldmLast_100);
            Recomp.TailJump(ctx, __retaddr_heap_105, __callTarget_17);
        __needed_124:

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ldmLast_100 & 1u) << 5), 0x000000FF);
        }

        /// <summary>
        /// Replaces R0 with the word at R0 + 4 and then branches to the fixed code address
        /// 0x020577CD without setting a new return address. The current R14 therefore still points
        /// to this routine's caller.
        /// </summary>
        public static void FUN_020B10D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B10D8u);
            uint __callTarget_3 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B10C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020B10D8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B10D8u);
            // Only R0 is changed before the branch, so the target receives that loaded word in R0.
            ctx.R0 = Loads.Word(ctx.R0 + 0x4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B10E0u);
            // The literal's bit 0 is set, and JumpCycles gets true for the odd address in the next
            // steps.
            ctx.R3 = 0x020577CDu;
            uint virt_1 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(virt_1, (virt_1 & 1) != 0);
            // A target equal to the entry return address is a plain return. Otherwise an address
            // inside this routine raises a jump error, and any other address goes through
            // IndirectJump and TailJump.
            if ((virt_1 & ~1u) != __callTarget_3)
            {
                if ((virt_1 & ~1u) is >= 0x020B10DAu and <= 0x020B10E3u)
                {
                    throw Recomp.JumpError($"FUN_020B10D8", 0x020B10DCu, virt_1);
                }
                uint __retaddr_heap_3 = ctx.R14;
                Recomp.IndirectJump(ctx, virt_1);
                Recomp.TailJump(ctx, __retaddr_heap_3, __callTarget_3);
            }
            // This exit takes bit 0 of R14, not of the branch target, to choose CPSR bit 5, and it
            // writes only the low byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }
    }

}
