/*
 * Runs an ARM9 Thumb routine on a RecompContext, taking an argument in R0 and returning a result
 * in R0. It first calls FUN_020A532C and FUN_02032D04, and the result of FUN_02032D04 picks one of
 * two paths. If it is nonzero, the byte 32 is written into the first 0xFF slot at indices 1 to 3
 * of a four-byte table. If it is zero, the first 32 at indices 0 to 3 is removed by shifting the
 * later bytes down and writing 0xFF at index 3. Both table paths call FUN_02060100 and return 0.
 * If no slot or entry is found, a 256-byte stack buffer is filled, passed with the argument to
 * FUN_020A5B64, and that routine's R0 is returned.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Registers and flags are read and written through ctx, and memory through the Read/Write
        /// helpers. Each block adds its cost to Scheduler.Cycles. Each call is wrapped in
        /// PushActiveCall/PopActiveCall, so an unwind can either end this method or resume it at
        /// the label just after the call.
        /// </summary>
        public static void FUN_020CA53C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20CA53Cu);
            // Caller's return address with the Thumb bit cleared. The epilogue compares the popped
            // return value against it to tell a plain return from a jump into this method's own
            // labels.
            uint r14Return = ctx.R14 & ~1u;
            // When a resume is pending at one of these addresses, control goes straight to that
            // label. This skips the prologue, so the stack frame and saved registers must already
            // be in place from the earlier run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20CA54Au)) goto L_20CA54A;
                if (Recomp.TakePendingResume(0x20CA55Eu)) goto L_20CA55E;
                if (Recomp.TakePendingResume(0x20CA56Au)) goto L_20CA56A;
                if (Recomp.TakePendingResume(0x20CA570u)) goto L_20CA570;
                if (Recomp.TakePendingResume(0x20CA578u)) goto L_20CA578;
                if (Recomp.TakePendingResume(0x20CA57Cu)) goto L_20CA57C;
                if (Recomp.TakePendingResume(0x20CA58Au)) goto L_20CA58A;
                if (Recomp.TakePendingResume(0x20CA590u)) goto L_20CA590;
                if (Recomp.TakePendingResume(0x20CA596u)) goto L_20CA596;
                if (Recomp.TakePendingResume(0x20CA59Eu)) goto L_20CA59E;
                if (Recomp.TakePendingResume(0x20CA5A6u)) goto L_20CA5A6;
                if (Recomp.TakePendingResume(0x20CA5AAu)) goto L_20CA5AA;
                if (Recomp.TakePendingResume(0x20CA5B8u)) goto L_20CA5B8;
                if (Recomp.TakePendingResume(0x20CA5BEu)) goto L_20CA5BE;
                if (Recomp.TakePendingResume(0x20CA5C2u)) goto L_20CA5C2;
                if (Recomp.TakePendingResume(0x20CA5C6u)) goto L_20CA5C6;
                if (Recomp.TakePendingResume(0x20CA5CEu)) goto L_20CA5CE;
                if (Recomp.TakePendingResume(0x20CA5D0u)) goto L_20CA5D0;
                if (Recomp.TakePendingResume(0x20CA5D6u)) goto L_20CA5D6;
                if (Recomp.TakePendingResume(0x20CA5DEu)) goto L_20CA5DE;
                if (Recomp.TakePendingResume(0x20CA5E8u)) goto L_20CA5E8;
                if (Recomp.TakePendingResume(0x20CA5ECu)) goto L_20CA5EC;
                if (Recomp.TakePendingResume(0x20CA5EEu)) goto L_20CA5EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA520u, 2, true) + CPUTiming.FetchCycles(0x20CA540u, 5, true);
            Recomp.NoteBlock(ctx, 0x20CA53Cu);
            // Pending scheduler events run only at block starts and loop heads, once the cycle
            // count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20CA53Cu);
            {
                // Pushes R3, R4, R5 and R14 with R3 at the lowest address. The pop at the end
                // reads them back in this same order.
                uint ptr = ctx.R13;
                Write32(ptr - 16u, ctx.R3);
                Write32(ptr - 12u, ctx.R4);
                Write32(ptr - 8u, ctx.R5);
                Write32(ptr - 4u, ctx.R14);
            }
            // The four stores go to consecutive words, so a sequential-access amount is taken off
            // the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16u, 4, true);
            // Together with the next two lines this lowers SP by 16 + 508 + 20 = 544. That leaves
            // saved words at sp+0 to sp+15 and two buffers at sp+16 and sp+272, 256 bytes apart,
            // below the four pushed registers.
            ctx.R13 = ctx.R13 - 16u;
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 20u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CA5F4u);
            // R4 becomes a literal-pool word used as the base address of the four-byte table that
            // both table paths scan.
            ctx.R4 = 35256308u;
            {
                // Copies the argument into R5, which keeps it across the call below. Adding 0 can
                // never carry or overflow, so C and V come out false.
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34383179u;
            Recomp.PushActiveCall(0x20CA54Au);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA54Au))
                return;
            L_20CA54A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA540u, 10, true);
            // The call's result goes to sp+0 and sp+8 and the argument to sp+4 and sp+12.
            // FUN_02032D04 then gets R0 = sp, a pointer to this four-word block, and R1 = 0.
            ctx.R1 = ctx.R13;
            Write32(ctx.R13 + 8u, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            {
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0u;
            Write32(ctx.R13 + 12u, ctx.R5);
            Write32(ctx.R13 + 4u, ctx.R5);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                // R5 is cleared here so it is already a zero index if the removal path is taken
                // below.
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34383199u;
            Recomp.PushActiveCall(0x20CA55Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA55Eu))
                return;
            L_20CA55E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA540u, 1, true) + CPUTiming.FetchCycles(0x20CA560u, 1, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // A zero result from FUN_02032D04 selects the removal path, entered at its loop test
            // with R5 = 0. A nonzero result continues to the insertion path.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5A6u, true);
                goto L_20CA5A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA560u, 4, true);
            ctx.R0 = 32u;
            {
                uint result = 18u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
            ctx.R14 = 34383211u;
            Recomp.PushActiveCall(0x20CA56Au);
            Funcs.FUN_02076E28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA56Au))
                return;
            L_20CA56A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA560u, 3, true);
            ctx.R2 = 1u;
            // R0 = 1 - 2 = 0xFFFFFFFF, i.e. -1. This is the value a sign-extended 0xFF byte
            // compares equal to in the scan loop. The scan starts at index 1 in R2.
            ctx.R0 = ctx.R2 - 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA578u, true);
            goto L_20CA578;
            L_20CA570:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA560u, 3, true);
            Recomp.NoteBlock(ctx, 0x20CA570u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20CA570u);
            // The byte is sign-extended, so 0xFF becomes 0xFFFFFFFF and matches R0. Finding it
            // leaves the loop with R2 at that index.
            ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R2);
            {
                uint result = ctx.R1 - ctx.R0;
                ctx.Z = result == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA57Cu, true);
                goto L_20CA57C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA560u, 1, true);
            ctx.R2 = ctx.R2 + 1u;
            L_20CA578:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA560u, 2, true);
            {
                uint lhs = ctx.R2;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // N != V after R2 - 4 is the signed less-than test. The loop continues while the index
            // is below 4.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA570u, true);
                goto L_20CA570;
            }
            L_20CA57C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA560u, 2, true);
            {
                uint lhs = ctx.R2;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Index below 4 means a 0xFF slot was found. Reaching 4 means none was found, and the
            // buffer at sp+16 is used instead.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA596u, true);
                goto L_20CA596;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA580u, 5, true);
            // R4 now points at the stack buffer at sp+16 instead of the table. FUN_0200FD34 is
            // called with the buffer and a literal-pool word in R1.
            ctx.R4 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CA5F8u);
            ctx.R1 = 34658150u;
            {
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34383243u;
            Recomp.PushActiveCall(0x20CA58Au);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA58Au))
                return;
            L_20CA58A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA580u, 3, true);
            {
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 34383249u;
            Recomp.PushActiveCall(0x20CA590u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA590u))
                return;
            L_20CA590:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA580u, 3, true);
            {
                // Adds FUN_0200FD20's result to the buffer address. The sum is the destination R0
                // for FUN_0200FBC4, with another literal-pool word in R1.
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CA5FCu);
            ctx.R1 = 34658174u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5C2u, true);
            goto L_20CA5C2;
            L_20CA596:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA580u, 1, true);
            // Reached by the branch above, N differs from V, so this signed greater-or-equal test
            // falls through. The byte 32 is then written at table[R2].
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5E8u, true);
                goto L_20CA5E8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA580u, 3, true);
            {
                uint result = 32u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            Write8(ctx.R4 + ctx.R2, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5E8u, true);
            goto L_20CA5E8;
            L_20CA59E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA580u, 1, true) + CPUTiming.FetchCycles(0x20CA5A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x20CA59Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20CA59Eu);
            // Scans the table for the first byte equal to 32, from index 0 up to 3.
            ctx.R0 = (uint)(sbyte)Read8(ctx.R4 + ctx.R5);
            {
                uint result = ctx.R0 - 32u;
                ctx.Z = result == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5AAu, true);
                goto L_20CA5AA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5A0u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L_20CA5A6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5A0u, 2, true);
            {
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA59Eu, true);
                goto L_20CA59E;
            }
            L_20CA5AA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5A0u, 2, true);
            {
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Index below 4 means a 32 was found. Otherwise the buffer at sp+272 is filled the
            // same way as the sp+16 buffer, but with a different final literal in R1.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5D0u, true);
                goto L_20CA5D0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5A0u, 5, true);
            ctx.R4 = ctx.R13 + 272u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CA5F8u);
            ctx.R1 = 34658150u;
            {
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34383289u;
            Recomp.PushActiveCall(0x20CA5B8u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA5B8u))
                return;
            L_20CA5B8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5A0u, 3, true);
            {
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 34383295u;
            Recomp.PushActiveCall(0x20CA5BEu);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA5BEu))
                return;
            L_20CA5BE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5A0u, 1, true) + CPUTiming.FetchCycles(0x20CA5C0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CA600u);
            ctx.R1 = 34658197u;
            {
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            L_20CA5C2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
            ctx.R14 = 34383303u;
            Recomp.PushActiveCall(0x20CA5C6u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA5C6u))
                return;
            L_20CA5C6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 4, true);
            // The argument is reloaded from sp+4 because R5 was reused as a loop index. It goes to
            // FUN_020A5B64 in R0, with the filled buffer in R1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            {
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34383311u;
            Recomp.PushActiveCall(0x20CA5CEu);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA5CEu))
                return;
            L_20CA5CE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 1, true);
            // FUN_020A5B64's R0 is left as this method's return value.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5EEu, true);
            goto L_20CA5EE;
            L_20CA5D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 1, true);
            // Reached by the branch above with N != V, so the test falls through into the shift
            // loop. R0 = 1 is the offset of the source byte.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5E8u, true);
                goto L_20CA5E8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5DEu, true);
            goto L_20CA5DE;
            L_20CA5D6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x20CA5D6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20CA5D6u);
            // Copies table[R5 + 1] to table[R5]. For example, [A, 32, B, C] with R5 = 1 becomes
            // [A, B, C, C] once R5 reaches 3.
            ctx.R1 = ctx.R4 + ctx.R5;
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            Write8(ctx.R4 + ctx.R5, (byte)ctx.R1);
            ctx.R5 = ctx.R5 + 1u;
            L_20CA5DE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5C0u, 1, true) + CPUTiming.FetchCycles(0x20CA5E0u, 1, true);
            {
                uint lhs = ctx.R5;
                uint rhs = 3u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Shifting stops at index 3, the last slot, which has no byte after it to copy.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA5D6u, true);
                goto L_20CA5D6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5E0u, 3, true);
            ctx.R0 = 0u;
            {
                // R0 = ~0 = 0xFFFFFFFF, and its low byte 0xFF is written at table[3]. This puts
                // back the empty-slot marker that the insertion path looks for, so [A, B, C, C]
                // becomes [A, B, C, 0xFF].
                uint result = ~ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            Write8(ctx.R4 + ctx.R5, (byte)ctx.R0);
            L_20CA5E8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33947904u, true);
            ctx.R14 = 34383341u;
            Recomp.PushActiveCall(0x20CA5ECu);
            Funcs.FUN_02060100(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CA5ECu))
                return;
            L_20CA5EC:;
            // Both table-editing paths return 0 after FUN_02060100.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20CA5E0u, 1, true);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            L_20CA5EE:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20CA5E0u, 3, true);
            // Frees the 528-byte frame, so SP again points at the four words pushed on entry.
            ctx.R13 = ctx.R13 + 508u;
            ctx.R13 = ctx.R13 + 20u;
            uint target;
            {
                uint ptr = ctx.R13;
                ctx.R3 = Read32(ptr);
                ctx.R4 = Read32(ptr + 4u);
                ctx.R5 = Read32(ptr + 8u);
                // The saved R14 is loaded as the return target instead of into a register.
                target = Read32(ptr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 4, false);
                ctx.R13 = ptr + 16u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A target equal to the caller's return address is a plain return. Any other target is
            // first matched against this method's own labels.
            if ((target & ~1u) != r14Return)
            {
                switch (target & ~1u)
                {
                    case 0x20CA570u: goto L_20CA570;
                    case 0x20CA578u: goto L_20CA578;
                    case 0x20CA57Cu: goto L_20CA57C;
                    case 0x20CA596u: goto L_20CA596;
                    case 0x20CA59Eu: goto L_20CA59E;
                    case 0x20CA5A6u: goto L_20CA5A6;
                    case 0x20CA5AAu: goto L_20CA5AA;
                    case 0x20CA5C2u: goto L_20CA5C2;
                    case 0x20CA5D0u: goto L_20CA5D0;
                    case 0x20CA5D6u: goto L_20CA5D6;
                    case 0x20CA5DEu: goto L_20CA5DE;
                    case 0x20CA5E8u: goto L_20CA5E8;
                    case 0x20CA5EEu: goto L_20CA5EE;
                }
                // The unsigned subtraction wraps any address below 0x20CA53E to a large value.
                // Only 0x20CA53E through 0x20CA603 count as inside this method, and an inside
                // address with no label here throws.
                if ((target & ~1u) - 0x20CA53Eu < 198u)
                    throw Recomp.JumpError("FUN_020CA53C", 0x20CA5F2u, target);
                // R14 is captured before IndirectJump runs the target, and TailJump then receives
                // it along with the caller's return address.
                uint jumpTarget = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, jumpTarget, r14Return);
            }
            // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
    }
}
