/*
 * Runs a Thumb routine on an emulated ARM9 context. It saves R3, R4, R5 and the link register on
 * the emulated stack. A zero R0 is handed to FUN_0200DF7C; otherwise R0 points to a record whose
 * byte at offset 13 and 3-bit fields in the words at offsets 4 and 8 pick the outcome: return -1
 * or 0, reset the low field at offset 8, or call FUN_0200E004 and store state at offsets 13, 24
 * and 40. Each exit pops the saved registers and compares the popped return address with the
 * caller's, jumping inside the routine, raising JumpError or leaving through IndirectJump and
 * TailJump when they differ. Scheduler.Cycles is charged per block, and the Recomp resume calls
 * let execution re-enter after either call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All input and output go through ctx: R0 is the argument and holds the result on
            /// exit, R13 is the emulated stack pointer, and R14 is the caller's return address.
            /// </summary>
            public static void FUN_0200E204(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200e204);
                // Holds the caller's return address with the Thumb bit cleared; every exit
                // compares its popped return address with this to choose between a plain return
                // and a jump.
                uint ret = ctx.R14 & ~(uint)1;
                // When a resume is pending, control skips the prologue and goes to the first label
                // for which TakePendingResume returns true, tried in the listed order; if none
                // does, the normal entry path runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200e20e)) goto resume_at_0200e20e;
                    if (Recomp.TakePendingResume(0x0200e210)) goto loc0200e210;
                    if (Recomp.TakePendingResume(0x0200e21e)) goto loc0200e21e;
                    if (Recomp.TakePendingResume(0x0200e224)) goto loc0200e224;
                    if (Recomp.TakePendingResume(0x0200e230)) goto loc0200e230;
                    if (Recomp.TakePendingResume(0x0200e244)) goto loc0200e244;
                    if (Recomp.TakePendingResume(0x0200e252)) goto loc0200e252;
                    if (Recomp.TakePendingResume(0x0200e266)) goto loc0200e266;
                    if (Recomp.TakePendingResume(0x0200e270)) goto resume_at_0200e270;
                    if (Recomp.TakePendingResume(0x0200e27e)) goto loc0200e27e;
                }
                // Charges fetch cycles for the entry block and lets scheduler events run once the
                // cycle count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e200, 3, true);
                Recomp.NoteBlock(ctx, 0x0200e204);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200e204);
                // Pushes R3, R4, R5 and R14 as four words below the stack pointer, lowest address
                // first: with R13 = 0x1000 they land at 0xFF0, 0xFF4, 0xFF8 and 0xFFC, and R13
                // becomes 0xFF0. Every exit reads them back from the same offsets.
                uint r13e210 = ctx.R13;
                uint r13e21c = r13e210 - (uint)16L;
                Memory.Write32(r13e21c, ctx.R3);
                Memory.Write32(r13e210 - (uint)12L, ctx.R4);
                Memory.Write32(r13e210 - (uint)8L, ctx.R5);
                Memory.Write32(r13e210 - (uint)4L, ctx.R14);
                // Refunds the cycles saved because the four stores are sequential.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13e21c, 4, true);
                ctx.R13 = ctx.R13 - (uint)16L;
                // Copies R0 into R5 and sets flags from it; adding zero makes C and V always
                // false, so only Z decides the branch, and a non-zero R0 goes on to the record
                // checks.
                uint r0e20c = ctx.R0;
                uint r5e20c = r0e20c + (uint)0L;
                ctx.N = (int) r5e20c < 0;
                ctx.Z = r5e20c == 0UL;
                ctx.C = r5e20c < r0e20c;
                ctx.V = (int) ((r0e20c ^ r5e20c) & ((uint)0L ^ r5e20c)) < 0;
                ctx.R5 = r5e20c;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e210, true); goto loc0200e210; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e200, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200df7c, true);
                // The return address 0x0200e20e with bit 0 set to mark Thumb state, so the callee
                // comes back to the resume point below.
                ctx.R14 = 0x0200e20f;
                // The active-call bracket and the unwinding check let a resume land at 0x0200e20e;
                // if unwinding is under way and TryResumeAt fails here, the routine returns at
                // once without popping its frame.
                Recomp.PushActiveCall(0x0200e20e);
                Funcs.FUN_0200DF7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200e20e)) return;
                resume_at_0200e20e:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200e200, 1, true);
                // With R0 zero, whatever FUN_0200DF7C left in R0 is returned unchanged after the
                // four words are popped.
                uint r13e290 = ctx.R13;
                uint _ea_0200e290_3 = r13e290;
                ctx.R3 = Memory.Read32(_ea_0200e290_3);
                ctx.R4 = Memory.Read32(_ea_0200e290_3 + (uint)4L);
                ctx.R5 = Memory.Read32(_ea_0200e290_3 + (uint)8L);
                uint r14e29c = Memory.Read32(_ea_0200e290_3 + (uint)12L);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0200e290_3, 4, false);
                ctx.R13 = r13e290 + (uint)16L;
                // The popped fourth word is the jump target; its bit 0 selects the Thumb case for
                // the jump cycle cost.
                Scheduler.Cycles += CPUTiming.JumpCycles(r14e29c, (r14e29c & (uint)1L) != 0UL);
                // A popped address equal to the caller's is an ordinary return. An address naming
                // one of the labels here is jumped to directly; one inside the routine that names
                // no label raises JumpError, and any other goes through IndirectJump and then
                // TailJump with the current R14.
                if ((r14e29c & ~(uint)1L) != ret)
                {
                    switch (r14e29c & ~(uint)1L)
                    {
                        case 0x0200e210: goto loc0200e210;
                        case 0x0200e21e: goto loc0200e21e;
                        case 0x0200e224: goto loc0200e224;
                        case 0x0200e230: goto loc0200e230;
                        case 0x0200e244: goto loc0200e244;
                        case 0x0200e252: goto loc0200e252;
                        case 0x0200e266: goto loc0200e266;
                        case 0x0200e27e: goto loc0200e27e;
                    }
                    // Unsigned subtraction makes addresses below 0x0200e206 wrap to large values,
                    // so one test bounds both ends: 0x0200e200 gives 0xFFFFFFFA and fails, while
                    // 0x0200e28c gives 134 and passes.
                    if ((r14e29c & ~(uint)1L) - 0x0200e206 < 136) throw Recomp.JumpError("FUN_0200E204", 0x0200e20e, r14e29c);
                    uint pop0ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14e29c);
                    Recomp.TailJump(ctx, pop0ret, ret);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, before
                // returning.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1L << 5)) | ((r14e29c & 1U) << 5), 0xFF);
                return;
                loc0200e210:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e200, 3, true);
                // R5 is the record pointer; a non-zero byte at offset 13 sends the routine
                // straight to the -1 exit.
                ctx.R0 = Memory.Read8(ctx.R5 + 13u);
                uint r00e220 = ctx.R0;
                uint r10e224 = r00e220 - (uint)0L;
                ctx.Z = r10e224 == 0UL;
                // C is always set because any unsigned value is at least zero.
                ctx.C = r00e220 >= (uint)0L;
                ctx.V = (int) ((r00e220 ^ (uint)0L) & (r00e220 ^ r10e224)) < 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e21e, true); goto loc0200e21e; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e200, 4, true);
                // Loads the word at offset 4 and isolates bits 7 to 9 by shifting left 22 then
                // right 29, so 0x00000380 yields 7 and 0x00000080 yields 1. C takes bit 28 of the
                // shifted value, the last bit shifted out, and a zero field falls through to the
                // -1 exit.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R1 = ctx.R0 << 22;
                uint r10e230 = ctx.R1 >> 29;
                ctx.Z = r10e230 == 0UL;
                ctx.C = (ctx.R1 & 0x10000000U) != 0L;
                ctx.R1 = r10e230;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e224, true); goto loc0200e224; }
                loc0200e21e:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200e200, 1, true) + CPUTiming.FetchCycles(0x0200e220, 2, true);
                // Builds the -1 result, 0xFFFFFFFF, by inverting zero, which sets N and clears Z.
                ctx.R0 = 0U;
                uint r00e23c = ~ctx.R0;
                ctx.N = (int) r00e23c < 0;
                ctx.Z = r00e23c == 0UL;
                ctx.R0 = r00e23c;
                uint r13e268 = ctx.R13;
                uint _ea_0200e268_3 = r13e268;
                ctx.R3 = Memory.Read32(_ea_0200e268_3);
                ctx.R4 = Memory.Read32(_ea_0200e268_3 + (uint)4L);
                ctx.R5 = Memory.Read32(_ea_0200e268_3 + (uint)8L);
                uint r14e274 = Memory.Read32(_ea_0200e268_3 + (uint)12L);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0200e268_3, 4, false);
                ctx.R13 = r13e268 + (uint)16L;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14e274, (r14e274 & (uint)1L) != 0UL);
                if ((r14e274 & ~(uint)1L) != ret)
                {
                    switch (r14e274 & ~(uint)1L)
                    {
                        case 0x0200e210: goto loc0200e210;
                        case 0x0200e21e: goto loc0200e21e;
                        case 0x0200e224: goto loc0200e224;
                        case 0x0200e230: goto loc0200e230;
                        case 0x0200e244: goto loc0200e244;
                        case 0x0200e252: goto loc0200e252;
                        case 0x0200e266: goto loc0200e266;
                        case 0x0200e27e: goto loc0200e27e;
                    }
                    if ((r14e274 & ~(uint)1L) - 0x0200e206 < 136) throw Recomp.JumpError("FUN_0200E204", 0x0200e222, r14e274);
                    uint pop1ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14e274);
                    Recomp.TailJump(ctx, pop1ret, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1L << 5)) | ((r14e274 & 1U) << 5), 0xFF);
                return;
                loc0200e224:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e220, 4, true);
                // On the branch from the offset-4 check, R0 still holds that word. Shifting left
                // 27 and right 29 extracts bits 2 to 4, so 0x04 gives 1 and 0x1C gives 7. A value
                // of exactly 1 returns 0; any other value goes on to the field at offset 8.
                ctx.R0 = ctx.R0 << 27;
                ctx.R0 = ctx.R0 >> 29;
                uint r00e250 = ctx.R0;
                uint r10e254 = r00e250 - (uint)1L;
                ctx.Z = r10e254 == 0UL;
                ctx.C = r00e250 >= (uint)1L;
                ctx.V = (int) ((r00e250 ^ (uint)1L) & (r00e250 ^ r10e254)) < 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e230, true); goto loc0200e230; }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200e220, 2, true);
                // Returns 0 with Z set and N clear.
                ctx.R0 = 0U;
                uint r00e260 = ctx.R0;
                ctx.N = (int) r00e260 < 0;
                ctx.Z = r00e260 == 0UL;
                ctx.R0 = r00e260;
                uint r13e288 = ctx.R13;
                uint _ea_0200e288_3 = r13e288;
                ctx.R3 = Memory.Read32(_ea_0200e288_3);
                ctx.R4 = Memory.Read32(_ea_0200e288_3 + (uint)4L);
                ctx.R5 = Memory.Read32(_ea_0200e288_3 + (uint)8L);
                uint r14e294 = Memory.Read32(_ea_0200e288_3 + (uint)12L);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0200e288_3, 4, false);
                ctx.R13 = r13e288 + (uint)16L;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14e294, (r14e294 & (uint)1L) != 0UL);
                if ((r14e294 & ~(uint)1L) != ret)
                {
                    switch (r14e294 & ~(uint)1L)
                    {
                        case 0x0200e210: goto loc0200e210;
                        case 0x0200e21e: goto loc0200e21e;
                        case 0x0200e224: goto loc0200e224;
                        case 0x0200e230: goto loc0200e230;
                        case 0x0200e244: goto loc0200e244;
                        case 0x0200e252: goto loc0200e252;
                        case 0x0200e266: goto loc0200e266;
                        case 0x0200e27e: goto loc0200e27e;
                    }
                    if ((r14e294 & ~(uint)1L) - 0x0200e206 < 136) throw Recomp.JumpError("FUN_0200E204", 0x0200e22e, r14e294);
                    uint pop2ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14e294);
                    Recomp.TailJump(ctx, pop2ret, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1L << 5)) | ((r14e294 & 1U) << 5), 0xFF);
                return;
                loc0200e230:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e220, 5, true);
                // Reads the word at offset 8 and takes its low 3 bits. Values 3 to 7 are rewritten
                // to 2 with the other bits kept, so 0x1235 becomes 0x1232; values 0 to 2 are left
                // as they are.
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R0 = ctx.R1 << 29;
                ctx.R0 = ctx.R0 >> 29;
                uint r00e264 = ctx.R0;
                uint r10e268 = (uint)3L;
                ctx.C = r00e264 >= r10e268;
                if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e244, true); goto loc0200e244; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e220, 3, true) + CPUTiming.FetchCycles(0x0200e240, 2, true);
                ctx.R0 = 7U;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 2U;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 8u, ctx.R0);
                loc0200e244:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e240, 5, true);
                // Re-reads the field after the possible rewrite; when it equals 2, including a
                // value just clamped, the word at offset 40 is zeroed.
                ctx.R0 = Loads.Word(ctx.R5 + 8u);
                ctx.R0 = ctx.R0 << 29;
                ctx.R0 = ctx.R0 >> 29;
                uint r00e27a = ctx.R0 - (uint)2L;
                ctx.Z = r00e27a == 0UL;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e252, true); goto loc0200e252; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e240, 2, true);
                ctx.R0 = 0U;
                Memory.Write32(ctx.R5 + 40u, ctx.R0);
                loc0200e252:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e240, 5, true);
                // Reads the field a third time; on the straight path it is 0, 1 or 2 here. A 1
                // continues to the FUN_0200E004 call, while any other value is cleared to 0 in the
                // stored word and the routine returns 0.
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R0 = ctx.R1 << 29;
                ctx.R0 = ctx.R0 >> 29;
                uint r00e284 = ctx.R0;
                uint r10e288 = (uint)1L;
                uint r00e28c = r00e284 - r10e288;
                ctx.Z = r00e28c == 0UL;
                ctx.C = r00e284 >= (uint)1L;
                ctx.V = (int) ((r00e284 ^ (uint)1L) & (r00e284 ^ r00e28c)) < 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e266, true); goto loc0200e266; }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200e240, 2, true) + CPUTiming.FetchCycles(0x0200e260, 3, true);
                ctx.R0 = 7U;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write32(ctx.R5 + 8u, ctx.R1);
                ctx.R0 = 0U;
                uint r00e2a4 = ctx.R0;
                ctx.N = (int) r00e2a4 < 0;
                ctx.Z = r00e2a4 == 0UL;
                ctx.R0 = r00e2a4;
                uint r13e2bc = ctx.R13;
                uint _ea_0200e2bc_3 = r13e2bc;
                ctx.R3 = Memory.Read32(_ea_0200e2bc_3);
                ctx.R4 = Memory.Read32(_ea_0200e2bc_3 + (uint)4L);
                ctx.R5 = Memory.Read32(_ea_0200e2bc_3 + (uint)8L);
                uint r14e2c8 = Memory.Read32(_ea_0200e2bc_3 + (uint)12L);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0200e2bc_3, 4, false);
                ctx.R13 = r13e2bc + (uint)16L;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14e2c8, (r14e2c8 & (uint)1L) != 0UL);
                if ((r14e2c8 & ~(uint)1L) != ret)
                {
                    switch (r14e2c8 & ~(uint)1L)
                    {
                        case 0x0200e210: goto loc0200e210;
                        case 0x0200e21e: goto loc0200e21e;
                        case 0x0200e224: goto loc0200e224;
                        case 0x0200e230: goto loc0200e230;
                        case 0x0200e244: goto loc0200e244;
                        case 0x0200e252: goto loc0200e252;
                        case 0x0200e266: goto loc0200e266;
                        case 0x0200e27e: goto loc0200e27e;
                    }
                    if ((r14e2c8 & ~(uint)1L) - 0x0200e206 < 136) throw Recomp.JumpError("FUN_0200E204", 0x0200e264, r14e2c8);
                    uint pop3ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14e2c8);
                    Recomp.TailJump(ctx, pop3ret, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1L << 5)) | ((r14e2c8 & 1U) << 5), 0xFF);
                return;
                loc0200e266:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e260, 5, true);
                // Passes the record in R0 and zero in R1 and zeroes R4 before calling
                // FUN_0200E004. Adding zero to R5 leaves C and V false, and the return address
                // 0x0200e270 carries the Thumb bit.
                uint r5e298 = ctx.R5;
                uint r0e298 = (uint)0L;
                uint r00e29c = r5e298 + r0e298;
                ctx.C = r00e29c < r5e298;
                ctx.V = (int) ((r5e298 ^ r00e29c) & (r0e298 ^ r00e29c)) < 0;
                ctx.R0 = r00e29c;
                ctx.R1 = (uint)0L;
                uint r00e2a0 = (uint)0L;
                ctx.N = (int) r00e2a0 < 0;
                ctx.Z = r00e2a0 == 0UL;
                ctx.R4 = r00e2a0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e004, true);
                ctx.R14 = 0x0200e271;
                Recomp.PushActiveCall(0x0200e270);
                Funcs.FUN_0200E004(ctx);
                Recomp.PopActiveCall();
                // This is the same resume bracket as the first call; a resume taken at 0x0200e270
                // continues with R0 as it stands in the context.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200e270)) return;
                resume_at_0200e270:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200e260, 2, true);
                // A zero result from FUN_0200E004 goes to the shared exit that clears the field; a
                // non-zero one marks the record.
                uint r00e29c2 = ctx.R0;
                ctx.Z = r00e29c2 == 0UL;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e27e, true); goto loc0200e27e; }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200e260, 5, true);
                // Sets the byte at offset 13 to 1, so a later call on this record returns -1 at
                // the first check unless that byte is cleared. Stores R4 at offset 40.
                ctx.R0 = 1U;
                Memory.Write8(ctx.R5 + 13u, (byte) ctx.R0);
                Memory.Write32(ctx.R5 + 40u, ctx.R4);
                uint r00e2a4b = ctx.R0;
                uint r10e2a8 = (uint)2L;
                // Computes 1 - 2, so the routine returns -1 (0xFFFFFFFF) with N set and C clear.
                uint r00e2ac = r00e2a4b - r10e2a8;
                ctx.N = (int) r00e2ac < 0;
                ctx.Z = r00e2ac == 0UL;
                ctx.C = r00e2a4b >= (uint)2L;
                ctx.V = (int) ((r00e2a4b ^ (uint)2L) & (r00e2a4b ^ r00e2ac)) < 0;
                ctx.R0 = r00e2ac;
                uint r13e2a0 = ctx.R13;
                uint _ea_0200e2a0_3 = r13e2a0;
                ctx.R3 = Memory.Read32(_ea_0200e2a0_3);
                ctx.R4 = Memory.Read32(_ea_0200e2a0_3 + (uint)4L);
                ctx.R5 = Memory.Read32(_ea_0200e2a0_3 + (uint)8L);
                uint r14e2ac = Memory.Read32(_ea_0200e2a0_3 + (uint)12L);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0200e2a0_3, 4, false);
                ctx.R13 = r13e2a0 + (uint)16L;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14e2ac, (r14e2ac & (uint)1L) != 0UL);
                if ((r14e2ac & ~(uint)1L) != ret)
                {
                    switch (r14e2ac & ~(uint)1L)
                    {
                        case 0x0200e210: goto loc0200e210;
                        case 0x0200e21e: goto loc0200e21e;
                        case 0x0200e224: goto loc0200e224;
                        case 0x0200e230: goto loc0200e230;
                        case 0x0200e244: goto loc0200e244;
                        case 0x0200e252: goto loc0200e252;
                        case 0x0200e266: goto loc0200e266;
                        case 0x0200e27e: goto loc0200e27e;
                    }
                    if ((r14e2ac & ~(uint)1L) - 0x0200e206 < 136) throw Recomp.JumpError("FUN_0200E204", 0x0200e27c, r14e2ac);
                    uint pop4ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14e2ac);
                    Recomp.TailJump(ctx, pop4ret, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1L << 5)) | ((r14e2ac & 1U) << 5), 0xFF);
                return;
                // Clears the low 3-bit field at offset 8, writes R4 to offsets 24 and 40, and
                // returns R4 with flags set from it.
                loc0200e27e:
                uint r14e2e8;
                do
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200e260, 1, true) + CPUTiming.FetchCycles(0x0200e280, 7, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 8u);
                    ctx.R0 = 7U;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    Memory.Write32(ctx.R5 + 8u, ctx.R1);
                    Memory.Write32(ctx.R5 + 24u, ctx.R4);
                    Memory.Write32(ctx.R5 + 40u, ctx.R4);
                    uint r00e2c4 = ctx.R4;
                    uint r10e2c8 = (uint)0L;
                    uint r00e2cc = r00e2c4 + r10e2c8;
                    ctx.N = (int) r00e2cc < 0;
                    ctx.Z = r00e2cc == 0UL;
                    ctx.C = r00e2cc < r00e2c4;
                    ctx.V = (int) ((r00e2c4 ^ r00e2cc) & (r10e2c8 ^ r00e2cc)) < 0;
                    ctx.R0 = r00e2cc;
                    uint r13e2dc = ctx.R13;
                    uint _ea_0200e2dc_3 = r13e2dc;
                    ctx.R3 = Memory.Read32(_ea_0200e2dc_3);
                    ctx.R4 = Memory.Read32(_ea_0200e2dc_3 + (uint)4L);
                    ctx.R5 = Memory.Read32(_ea_0200e2dc_3 + (uint)8L);
                    r14e2e8 = Memory.Read32(_ea_0200e2dc_3 + (uint)12L);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0200e2dc_3, 4, false);
                    ctx.R13 = r13e2dc + (uint)16L;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14e2e8, (r14e2e8 & (uint)1L) != 0UL);
                    // The loop handles a popped address of 0x0200e27e by repeating this block. The
                    // switch covers the other labels, and a match with the caller's address breaks
                    // out to return.
                    if ((r14e2e8 & ~(uint)1L) == ret) break;
                    switch (r14e2e8 & ~(uint)1L)
                    {
                        case 0x0200e210: goto loc0200e210;
                        case 0x0200e21e: goto loc0200e21e;
                        case 0x0200e224: goto loc0200e224;
                        case 0x0200e230: goto loc0200e230;
                        case 0x0200e244: goto loc0200e244;
                        case 0x0200e252: goto loc0200e252;
                        case 0x0200e266: goto loc0200e266;
                    }
                } while ((r14e2e8 & ~(uint)1L) == 0x0200e27e);
                // After the loop, the only addresses left are those that are neither the caller's
                // nor a label. They get the same range check and indirect jump as the other exits.
                if ((r14e2e8 & ~(uint)1L) != ret)
                {
                    if ((r14e2e8 & ~(uint)1L) - 0x0200e206 < 136) throw Recomp.JumpError("FUN_0200E204", 0x0200e28c, r14e2e8);
                    uint pop5ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14e2e8);
                    Recomp.TailJump(ctx, pop5ret, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1L << 5)) | ((r14e2e8 & 1U) << 5), 0xFF);
            }

        }
    }
}
