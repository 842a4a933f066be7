/*
 * Three ARM9 Thumb routines run on the host through a shared register context. Each one charges
 * guest cycles to the scheduler and runs pending events once the count reaches NextEvent.
 * FUN_02073908 looks up a byte key in two slots at 0x219E288. It returns a pointer to a 0x30-byte
 * entry in the table whose base is read from 0x219E1EC, and records the chosen index at
 * 0x219E288+8. Whenever the previous index is nonzero and the index changes, it calls FUN_020739C0
 * first. FUN_020739C0 writes three arguments into the record at r0 and tail-branches to guest code
 * at 0x20247D9, and FUN_020739D4 stores r0 into the word at 0x2102268+0x14.
 */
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
        /// Takes a key in r0 and compares the whole register against stored bytes, so only values 0
        /// to 255 can match. Slot 0 maps to index 9 and slot 1 to index 10, and the result in r0 is
        /// base + index * 0x30. Example: stored index 10 with the byte at 0x219E289 equal to r0
        /// gives base + 0x1E0, and nothing is stored.
        /// </summary>
        public static void FUN_02073908(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x2073908);
            // This is the entry link value with the Thumb bit cleared. Each pop below compares the
            // popped return address against it to choose between a plain return and dispatch
            // inside this function.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // When the runtime resumes this function after an unwind, control jumps straight to
            // the matching label instead of rerunning the prologue. The first address the runtime
            // accepts selects the label.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x207392c)) goto L_0207392c;
                if (Recomp.TakePendingResume(0x2073932)) goto L_02073932;
                if (Recomp.TakePendingResume(0x2073948)) goto L_02073948;
                if (Recomp.TakePendingResume(0x2073962)) goto L_02073962;
                if (Recomp.TakePendingResume(0x2073964)) goto L_02073964;
                if (Recomp.TakePendingResume(0x207397a)) goto L_0207397a;
                if (Recomp.TakePendingResume(0x207398e)) goto L_0207398e;
                if (Recomp.TakePendingResume(0x207399c)) goto L_0207399c;
            }
            // Charges the fetch time of the entry block before it runs. The check that follows
            // lets scheduled events run once the count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073900, 6, true);
            Recomp.NoteBlock(ctx, 0x2073908);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2073908);
            }
            // push {r3, r4, r5, lr}
            Memory.Write32(ctx.R13 - 16, ctx.R3);
            Memory.Write32((ctx.R13 - 16) + 4, ctx.R4);
            Memory.Write32((ctx.R13 - 16) + 8, ctx.R5);
            Memory.Write32((ctx.R13 - 16) + 12, ctx.R14);
            // Credits back cycles for the four consecutive stores of the push. The stack pointer
            // then drops by 16 bytes to cover r3, r4, r5 and lr.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16, 4, true);
            ctx.R13 = ctx.R13 - 16;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // Each literal-pool load of a constant is charged as a word read from the pool address
            // before the constant is placed in the register.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739a8);
            // ldr r0, =0x219e288
            ctx.R0 = 0x219E288;
            // ldr r1, [r0, #0x8]
            ctx.R1 = Loads.Word(ctx.R0 + 8);
            // cmp r1, #0x0
            ctx.Z = ctx.R1 == 0;
            // beq 0x207392c
            if (ctx.Z) {
                // An index of 0 means no slot is active, so the fast path is skipped and the slot
                // search begins.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207392c, true);
                goto L_0207392c;
            }
            // The stored index is 9 or 10, so subtracting 9 gives the offset of the active slot's
            // key byte. For example, index 10 reads the byte at 0x219E289.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073900, 6, true);
            // mov r2, r1
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739ac);
            // ldr r0, =0x219e288
            ctx.R0 = 0x219E288;
            // sub r2, #0x9
            ctx.R2 = ctx.R2 - 9;
            // ldrb r0, [r0, r2]
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            // cmp r0, r5
            ctx.Z = ctx.R0 - ctx.R5 == 0;
            // bne 0x207392c
            if (!ctx.Z) {
                // On a mismatch the search starts with r1 still holding the previous index. That
                // value later decides both whether the call is made and which slot gets replaced.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207392c, true);
                goto L_0207392c;
            }
            // This is the fast path: the key matches the active slot, so the entry address is the
            // table base plus index times 0x30 and nothing is stored.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2073920, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b0);
            // ldr r0, =0x219e1ec
            ctx.R0 = 0x219E1EC;
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            // mov r0, #0x30
            ctx.R0 = 0x30;
            // mul r0, r1
            ctx.R0 = ctx.R1 * ctx.R0;
            // add r0, r2, r0
            {
                // The Thumb add sets N, Z, C and V. C is the unsigned carry, detected when the
                // wrapped sum is below the first operand.
                uint result = ctx.R2 + ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < ctx.R2;
                // V is set when both operands share a sign that the result does not have.
                ctx.V = (int)((ctx.R2 ^ result) & (ctx.R0 ^ result)) < 0;
                ctx.R0 = result;
            }
            // pop {r3, r4, r5, pc}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 0 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 0 + 8);
            var tmp_PC_58 = Memory.Read32(ctx.R13 + 0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((ctx.R13 + 0), 4, false);
            ctx.R13 = (ctx.R13 + 0) + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_PC_58, (tmp_PC_58 & 1) == 1);
            // A return to the entry link value just falls through to the CPSR update and returns;
            // any other target is handled as a jump.
            if ((tmp_PC_58 & 0xFFFFFFFE) != lr)
            {
                // A target at one of this function's own labels continues here, just as a guest
                // pop into its own code would.
                switch (tmp_PC_58 & 0xFFFFFFFE)
                {
                    case 0x207392c: goto L_0207392c;
                    case 0x2073932: goto L_02073932;
                    case 0x2073948: goto L_02073948;
                    case 0x2073962: goto L_02073962;
                    case 0x2073964: goto L_02073964;
                    case 0x207397a: goto L_0207397a;
                    case 0x207398e: goto L_0207398e;
                    case 0x207399c: goto L_0207399c;
                }

                // An address inside this function's range that is not a label cannot be
                // reproduced, so it raises a jump error carrying the pop's address.
                if ((tmp_PC_58 & 0xFFFFFFFE) >= 0x207390A && (tmp_PC_58 & 0xFFFFFFFE) < 0x20739C0) {
                    throw Recomp.JumpError("FUN_02073908", 0x207392a, tmp_PC_58);
                }
                else {
                    // R14 is captured before IndirectJump runs, and both it and the entry link
                    // value are passed to TailJump.
                    uint targetGuest = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)tmp_PC_58);
                    Recomp.TailJump(ctx, targetGuest, lr);
                }
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the popped return address, restoring
            // Thumb or ARM state on return.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(((tmp_PC_58) >> 0)) << 5) & 0x00000020u), 0xFF);
            return;
        // On the search path, r4 walks slot 0 and slot 1, and r2 points at the two key bytes
        // starting at 0x219E288.
        L_0207392c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073920, 3, true);
            // mov r4, #0x0
            ctx.R4 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739ac);
            // ldr r2, =0x219e288
            ctx.R2 = 0x219E288;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2073964, true);
            goto L_02073964;
        // The loop head is its own block, so each pass re-charges fetch cycles and runs any events
        // that are due.
        L_02073932:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073920, 3, true);
            Recomp.NoteBlock(ctx, 0x2073932);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2073932);
            }
            // ldrb r0, [r2, r4]
            ctx.R0 = Memory.Read8(ctx.R2 + ctx.R4);
            // cmp r0, r5
            ctx.Z = ctx.R0 - ctx.R5 == 0;
            // bne 0x2073962
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073962, true);
                goto L_02073962;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073920, 2, true);
            // cmp r1, #0x0
            ctx.Z = ctx.R1 == 0;
            // beq 0x2073948
            if (ctx.Z) {
                // When a slot matches but no previous index exists, the call is skipped and only
                // the index and the pointer are produced.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073948, true);
                goto L_02073948;
            }
            // Slot r4 matched and a previous index exists. FUN_020739C0 then receives r0 =
            // 0x219E2B4, r1 = the old index, r2 = r4 + 9 as the new index, and r3 = 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073920, 2, true) + CPUTiming.FetchCycles(0x2073940, 4, true);
            // add r2, r4, #0x0
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b4);
            // ldr r0, =0x219e2b4
            ctx.R0 = 0x219E2B4;
            // add r2, #0x9
            {
                // r2 becomes the new index: 9 for slot 0 or 10 for slot 1.
                uint result = ctx.R2 + 0x9;
                ctx.C = result < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ result) & (0x9 ^ result)) < 0;
                ctx.R2 = result;
            }
            // mov r3, #0x2
            ctx.N = (int)0x2u < 0;
            ctx.Z = 0x2u == 0;
            ctx.R3 = 0x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20739c0, true);
            // bl 0x20739c0
            ctx.R14 = 0x2073949;
            // R14 holds the return address with the Thumb bit set. The active-call entries bracket
            // the callee so that an unwind can be matched to the label 0x2073948.
            Recomp.PushActiveCall(0x2073948);
            Funcs.FUN_020739C0(ctx);
            Recomp.PopActiveCall();
            // If the callee unwinds and the runtime does not resume at the return label, this
            // function returns at once without making its stores.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2073948)) {
                return;
            }
        // Selects slot r4: stores r4 + 9 as the active index, then returns base + 0x1B0 + r4 *
        // 0x30.
        L_02073948:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2073940, 12, true) + CPUTiming.FetchCycles(0x2073960, 1, true);
            // add r1, r4, #0x0
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739a8);
            // ldr r0, =0x219e288
            ctx.R0 = 0x219E288;
            // add r1, #0x9
            ctx.R1 = ctx.R1 + 9;
            // str r1, [r0, #0x8]
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            // 0x1B shifted left by 4 is 0x1B0, which is 9 * 0x30. The result therefore equals base
            // + (r4 + 9) * 0x30, the same formula as the fast path; slot 1 gives base + 0x1E0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b0);
            // ldr r0, =0x219e1ec
            ctx.R0 = 0x219E1EC;
            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // mov r0, #0x1b
            ctx.R0 = 0x1B;
            // lsl r0, r0, #0x4
            ctx.R0 <<= 4;
            // add r1, r1, r0
            ctx.R1 = ctx.R1 + ctx.R0;
            // mov r0, #0x30
            ctx.R0 = 0x30;
            // mul r0, r4
            ctx.R0 = ctx.R4 * ctx.R0;
            // add r0, r1, r0
            {
                uint result = ctx.R1 + ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ result) & (ctx.R0 ^ result)) < 0;
                ctx.R0 = result;
            }
            // pop {r3, r4, r5, pc}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 0 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 0 + 8);
            var tmp_PC_60 = Memory.Read32(ctx.R13 + 0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((ctx.R13 + 0), 4, false);
            ctx.R13 = (ctx.R13 + 0) + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_PC_60, (tmp_PC_60 & 1) == 1);
            if ((tmp_PC_60 & 0xFFFFFFFE) != lr)
            {
                switch (tmp_PC_60 & 0xFFFFFFFE)
                {
                    case 0x207392c: goto L_0207392c;
                    case 0x2073932: goto L_02073932;
                    case 0x2073948: goto L_02073948;
                    case 0x2073962: goto L_02073962;
                    case 0x2073964: goto L_02073964;
                    case 0x207397a: goto L_0207397a;
                    case 0x207398e: goto L_0207398e;
                    case 0x207399c: goto L_0207399c;
                }

                if ((tmp_PC_60 & 0xFFFFFFFE) >= 0x207390A && (tmp_PC_60 & 0xFFFFFFFE) < 0x20739C0) {
                    throw Recomp.JumpError("FUN_02073908", 0x2073960, tmp_PC_60);
                }
                else {
                    uint targetGuest = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)tmp_PC_60);
                    Recomp.TailJump(ctx, targetGuest, lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(((tmp_PC_60) >> 0)) << 5) & 0x00000020u), 0xFF);
            return;
        // The key did not match slot r4, so the loop moves on to the next slot.
        L_02073962:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073960, 1, true);
            // add r4, #0x1
            ctx.R4 = ctx.R4 + 1;
        L_02073964:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073960, 2, true);
            // cmp r4, #0x2
            {
                // The compare keeps only N and V, which is all blt needs: it branches when N
                // differs from V, the signed less-than test. With r4 = 1, 1 - 2 = 0xFFFFFFFF sets
                // N but not V, so the loop runs again; with r4 = 2 the result is 0 and the loop
                // ends.
                uint rhs = 2;
                uint result = ctx.R4 - rhs;
                ctx.N = (int)result < 0;
                ctx.V = (int)((ctx.R4 ^ rhs) & (ctx.R4 ^ result)) < 0;
            }
            // blt 0x2073932
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073932, true);
                goto L_02073932;
            }
            // Neither slot holds the key, so one slot is overwritten. If the active index is 9,
            // slot 1 (index 10) is used; otherwise, including index 0 and 10, slot 0 (index 9) is
            // used, so an active slot 0 is kept.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073960, 2, true);
            // cmp r1, #0x9
            ctx.Z = ctx.R1 - 9 == 0;
            // bne 0x207398e
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207398e, true);
                goto L_0207398e;
            }
            // On this path r1 equals 9, so when reached by falling through, the zero compare does
            // not branch and the call runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073960, 2, true);
            // cmp r1, #0x0
            {
                uint rhs = 0;
                ctx.Z = ctx.R1 - rhs == 0;
                ctx.C = ctx.R1 >= rhs;
                ctx.V = (int)((ctx.R1 ^ rhs) & (ctx.R1 ^ (ctx.R1 - rhs))) < 0;
            }
            // beq 0x207397a
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207397a, true);
                goto L_0207397a;
            }
            // The call arguments are r0 = 0x219E2B4, r1 = 9 as the old index, r2 = 10 as the new
            // index, and r3 = 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073960, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b4);
            // ldr r0, =0x219e2b4
            ctx.R0 = 0x219E2B4;
            // mov r2, #0xa
            ctx.R2 = 0xA;
            // mov r3, #0x2
            ctx.N = (int)0x2u < 0;
            ctx.Z = 0x2u == 0;
            ctx.R3 = 0x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20739c0, true);
            // bl 0x20739c0
            ctx.R14 = 0x207397b;
            Recomp.PushActiveCall(0x207397a);
            Funcs.FUN_020739C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207397a)) {
                return;
            }
        // Installs the key in slot 1: stores index 10, writes the low byte of r5 to 0x219E289, and
        // returns base + 0x1E0, which is 10 * 0x30.
        L_0207397a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2073960, 3, true) + CPUTiming.FetchCycles(0x2073980, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b0);
            // ldr r0, =0x219e1ec
            ctx.R0 = 0x219E1EC;
            // mov r2, #0xa
            ctx.R2 = 0xA;
            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // mov r0, #0x1e
            ctx.R0 = 0x1E;
            // lsl r0, r0, #0x4
            ctx.R0 <<= 4;
            // add r0, r1, r0
            {
                uint result = ctx.R1 + ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ result) & (ctx.R0 ^ result)) < 0;
                ctx.R0 = result;
            }
            // The index is stored before the key byte, and both stores come before the pop, so the
            // next call's fast path sees slot 1 active with this key.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739a8);
            // ldr r1, =0x219e288
            ctx.R1 = 0x219E288;
            // str r2, [r1, #0x8]
            Memory.Write32(ctx.R1 + 8, ctx.R2);
            // strb r5, [r1, #0x1]
            Memory.Write8(ctx.R1 + 1, (byte)ctx.R5);
            // pop {r3, r4, r5, pc}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 0 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 0 + 8);
            var tmp_PC_62 = Memory.Read32(ctx.R13 + 0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((ctx.R13 + 0), 4, false);
            ctx.R13 = (ctx.R13 + 0) + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_PC_62, (tmp_PC_62 & 1) == 1);
            if ((tmp_PC_62 & 0xFFFFFFFE) != lr)
            {
                switch (tmp_PC_62 & 0xFFFFFFFE)
                {
                    case 0x207392c: goto L_0207392c;
                    case 0x2073932: goto L_02073932;
                    case 0x2073948: goto L_02073948;
                    case 0x2073962: goto L_02073962;
                    case 0x2073964: goto L_02073964;
                    case 0x207397a: goto L_0207397a;
                    case 0x207398e: goto L_0207398e;
                    case 0x207399c: goto L_0207399c;
                }

                if ((tmp_PC_62 & 0xFFFFFFFE) >= 0x207390A && (tmp_PC_62 & 0xFFFFFFFE) < 0x20739C0) {
                    throw Recomp.JumpError("FUN_02073908", 0x207398c, tmp_PC_62);
                }
                else {
                    uint targetGuest = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)tmp_PC_62);
                    Recomp.TailJump(ctx, targetGuest, lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(((tmp_PC_62) >> 0)) << 5) & 0x00000020u), 0xFF);
            return;
        // Replaces slot 0 when the old index is 0 or 10. The call is skipped when no index was
        // active.
        L_0207398e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073980, 2, true);
            // cmp r1, #0x0
            {
                uint rhs = 0;
                ctx.Z = ctx.R1 - rhs == 0;
                ctx.C = ctx.R1 >= rhs;
                ctx.V = (int)((ctx.R1 ^ rhs) & (ctx.R1 ^ (ctx.R1 - rhs))) < 0;
            }
            // beq 0x207399c
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207399c, true);
                goto L_0207399c;
            }
            // The call arguments are r0 = 0x219E2B4, r1 = the old index, r2 = 9 as the new index,
            // and r3 = 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073980, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b4);
            // ldr r0, =0x219e2b4
            ctx.R0 = 0x219E2B4;
            // mov r2, #0x9
            ctx.R2 = 0x9;
            // mov r3, #0x2
            ctx.N = (int)0x2u < 0;
            ctx.Z = 0x2u == 0;
            ctx.R3 = 0x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20739c0, true);
            // bl 0x20739c0
            ctx.R14 = 0x207399d;
            Recomp.PushActiveCall(0x207399c);
            Funcs.FUN_020739C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207399c)) {
                return;
            }
        // Installs the key in slot 0: stores index 9, writes the low byte of r5 to 0x219E288, and
        // returns base + 0x1B0, which is 9 * 0x30.
        L_0207399c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2073980, 2, true) + CPUTiming.FetchCycles(0x20739a0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739b0);
            // ldr r0, =0x219e1ec
            ctx.R0 = 0x219E1EC;
            // mov r2, #0x9
            ctx.R2 = 0x9;
            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // mov r0, #0x1b
            ctx.R0 = 0x1B;
            // lsl r0, r0, #0x4
            ctx.R0 <<= 4;
            // add r0, r1, r0
            {
                uint result = ctx.R1 + ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ result) & (ctx.R0 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739a8);
            // ldr r1, =0x219e288
            ctx.R1 = 0x219E288;
            // str r2, [r1, #0x8]
            Memory.Write32(ctx.R1 + 8, ctx.R2);
            // strb r5, [r1]
            Memory.Write8(ctx.R1, (byte)ctx.R5);
            // pop {r3, r4, r5, pc}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 0 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 0 + 8);
            var tmp_PC_64 = Memory.Read32(ctx.R13 + 0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((ctx.R13 + 0), 4, false);
            ctx.R13 = (ctx.R13 + 0) + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_PC_64, (tmp_PC_64 & 1) == 1);
            if ((tmp_PC_64 & 0xFFFFFFFE) != lr)
            {
                switch (tmp_PC_64 & 0xFFFFFFFE)
                {
                    case 0x207392c: goto L_0207392c;
                    case 0x2073932: goto L_02073932;
                    case 0x2073948: goto L_02073948;
                    case 0x2073962: goto L_02073962;
                    case 0x2073964: goto L_02073964;
                    case 0x207397a: goto L_0207397a;
                    case 0x207398e: goto L_0207398e;
                    case 0x207399c: goto L_0207399c;
                }

                if ((tmp_PC_64 & 0xFFFFFFFE) >= 0x207390A && (tmp_PC_64 & 0xFFFFFFFE) < 0x20739C0) {
                    throw Recomp.JumpError("FUN_02073908", 0x20739ae, tmp_PC_64);
                }
                else {
                    uint targetGuest = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)tmp_PC_64);
                    Recomp.TailJump(ctx, targetGuest, lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(((tmp_PC_64) >> 0)) << 5) & 0x00000020u), 0xFF);
            }

        /// <summary>
        /// Fills three words of the record at r0 and continues into guest code at 0x20247D9 without
        /// returning here. Offset 0x18 gets r3, 0x1C gets r1, and 0x20 gets r2. From FUN_02073908
        /// these are 2, the old index and the new index, written at 0x219E2B4.
        /// </summary>
        public static void FUN_020739C0(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x20739c0);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20739c0, 7, true);
            Recomp.NoteBlock(ctx, 0x20739c0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20739c0);
            }
            // str r3, [r0, #0x18]
            Memory.Write32(ctx.R0 + 24, ctx.R3);
            // str r1, [r0, #0x1c]
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            // str r2, [r0, #0x20]
            Memory.Write32(ctx.R0 + 32, ctx.R2);
            // The branch target comes from the literal pool and has bit 0 set. So bx r3 enters
            // Thumb code with r0 unchanged, r1 = 1 and r2 = 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739d0);
            // ldr r3, =0x20247d9
            ctx.R3 = 0x20247D9;
            // mov r1, #0x1
            ctx.R1 = 0x1;
            // mov r2, #0x0
            ctx.N = (int)0u < 0;
            ctx.Z = 0u == 0;
            ctx.R2 = 0;
            // bx r3
            var tmp_R3_64 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R3_64, (tmp_R3_64 & 1) == 1);
            // When the target differs from the entry link value, code at 0x20247D9 runs through
            // IndirectJump and TailJump. A target back inside this routine raises a jump error
            // instead.
            if ((tmp_R3_64 & 0xFFFFFFFE) != lr)
            {
                if ((tmp_R3_64 & 0xFFFFFFFE) >= 0x020739C2 && (tmp_R3_64 & 0xFFFFFFFE) < 0x020739D4) {
                    throw Recomp.JumpError("FUN_020739C0", 0x020739CC, tmp_R3_64);
                }
                else {
                    uint targetGuest = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)tmp_R3_64);
                    Recomp.TailJump(ctx, targetGuest, lr);
                }
            }
            // The T bit follows bit 0 of r3, which is 1 for 0x20247D9, so Thumb state is kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(((tmp_R3_64) >> 0)) << 5) & 0x00000020u), 0xFF);
            }

        /// <summary>
        /// Stores r0 into the word at 0x2102268 + 0x14 and returns to the caller.
        /// </summary>
        public static void FUN_020739D4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x20739d4);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20739c0, 3, true);
            Recomp.NoteBlock(ctx, 0x20739d4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20739d4);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20739dc);
            // ldr r1, =0x2102268
            ctx.R1 = 0x2102268;
            // str r0, [r1, #0x14]
            Memory.Write32(ctx.R1 + 20, ctx.R0);
            // bx lr
            var tmp_LR_42 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_LR_42, (tmp_LR_42 & 1) == 1);
            // bx lr reads R14 again after the event check, so comparing it with the entry link
            // value decides whether the jump handling runs.
            if ((tmp_LR_42 & 0xFFFFFFFE) != lr)
            {
                if ((tmp_LR_42 & 0xFFFFFFFE) >= 0x20739D6 && (tmp_LR_42 & 0xFFFFFFFE) < 0x20739E0) {
                    throw Recomp.JumpError("FUN_020739D4", 0x20739d8, tmp_LR_42);
                }
                else {
                    uint targetGuest = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)tmp_LR_42);
                    Recomp.TailJump(ctx, targetGuest, lr);
                }
            }
            // Here the T bit comes from R14 directly, the same value that served as the bx target.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)(((ctx.R14) >> 0)) << 5) & 0x00000020u), 0xFF);
        }
        }
    }
}
