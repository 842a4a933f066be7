/*
 * Emulates two ARM Thumb routines against the RecompContext registers and stack, charging every
 * fetch, load and store to Scheduler.Cycles and servicing events at each block start once the
 * count reaches Scheduler.NextEvent. The first method walks 17 entries of a table with a 32-byte
 * stride. When its R0 argument is nonzero, it calls FUN_02095118 on each entry with a 12-byte
 * stack copy, and it always sets the word at entry offset 12 to 6. The second method walks 8
 * indices: it fills a 12-byte stack buffer through a chain of helper calls, passes it to the same
 * FUN_02095118, then sets that offset-12 word in a later entry of the same table. Both keep the
 * table base in R7 and the index in R4, and every call site doubles as a resume point: a pending
 * resume jumps straight past the prologue, and an unwinding call makes the method return unless it
 * can resume there.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled original function at 0x02280818.
            /// </summary>
            public static void OV1_FUN_02280818(RecompContext ctx)
            {
                // Thumb return addresses carry bit 0 set; clearing it gives returnAddr, which the
                // epilogue compares against the popped PC to recognise a plain return.
                Recomp.NoteEntry(36177944);                       /* 02280818 */
                uint thisFunc = ctx.R14;
                uint returnAddr = thisFunc & ~1u;
                // A pending resume lands on the label just after the named call or branch target,
                // skipping the push, so the frame and callee-saved registers must already hold the
                // state they had when execution left that point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(36177966)) goto L_0228082E; /* 0228082E */
                    if (Recomp.TakePendingResume(36177996)) goto L_0228084C; /* 0228084C */
                    if (Recomp.TakePendingResume(36178004)) goto L_02280854; /* 02280854 */
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36177920u, 4, true); /* PUSH {R3,R4,R5,R6,R7,R14} */
                Scheduler.Cycles += CPUTiming.FetchCycles(36177952u, 7, true);
                Recomp.NoteBlock(ctx, 36177944);                  /* 02280818 */
                // Events are serviced at block entry whenever the accumulated cycle count has
                // reached NextEvent, before any work of the block is done.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36177944);
                }
                // PUSH of six registers, 24 bytes: R3 lands at the new SP and R14 at the highest
                // word, with a SequentialSaving adjustment subtracted for the six-word burst.
                uint r13_80 = ctx.R13;
                uint r13_86 = r13_80 - 24;
                Memory.Write32(r13_86 + 0, ctx.R3);
                Memory.Write32(r13_86 + 4, ctx.R4);
                Memory.Write32(r13_86 + 8, ctx.R5);
                Memory.Write32(r13_86 + 12, ctx.R6);
                Memory.Write32(r13_86 + 16, ctx.R7);
                Memory.Write32(r13_86 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_86, 6, true);
                ctx.R13 = r13_80 - 24;
                // The second 24-byte drop reserves the local buffer: SP+0..11 holds a template
                // copied once here, and SP+12..23 receives a fresh copy of it on each loop pass.
                ctx.R13 = ctx.R13 - 24;      /* SUB SP, #0x18 */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36178024u);
                // Copies three words from the constant table at R3 into SP+0..11; the R0 argument
                // is moved to R6 first because R0 and R1 serve as scratch for the copy.
                ctx.R3 = 36186096;
                ctx.R6 = ctx.R0;
                uint r3_src = ctx.R3;
                ctx.R0 = Memory.Read32(r3_src + 0);
                ctx.R1 = Memory.Read32(r3_src + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_src, 2, false);
                ctx.R3 = r3_src + 8;
                ctx.R2 = ctx.R13;
                uint r2_dst = ctx.R2;
                Memory.Write32(r2_dst + 0, ctx.R0);
                Memory.Write32(r2_dst + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_dst, 2, true);
                ctx.R2 = r2_dst + 8;
                ctx.R0 = Loads.Word(ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36178028u);
                // R7 holds the base of the 32-byte-stride table and R4 the index, both
                // callee-saved under the ARM convention, so they survive the calls in the loop.
                ctx.R7 = 36187404;
                ctx.R4 = 0;
                Memory.Write32(ctx.R2, ctx.R0);
            L_0228082E:
                Scheduler.Cycles += CPUTiming.FetchCycles(36177952u, 2, true);
                Recomp.NoteBlock(ctx, 36177966);                  /* 0228082E */
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36177966);
                }
                // A zero argument skips both the copy and the call, leaving only the offset-12
                // write at L_02280854 for every index.
                uint r6_test = ctx.R6;
                ctx.Z = (r6_test == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178004u, true);
                    goto L_02280854;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36177952u, 7, true) + CPUTiming.FetchCycles(36177984u, 6, true);
                // Re-copies the template from SP+0 to SP+12, so each call starts from the same
                // three words even if the previous call changed its R1 buffer.
                ctx.R5 = ctx.R13;
                uint r5_src = ctx.R5;
                ctx.R0 = Memory.Read32(r5_src + 0);
                ctx.R1 = Memory.Read32(r5_src + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r5_src, 2, false);
                ctx.R5 = r5_src + 8;
                ctx.R3 = ctx.R13 + 12;
                ctx.R2 = ctx.R3;
                uint r3_dst = ctx.R3;
                Memory.Write32(r3_dst + 0, ctx.R0);
                Memory.Write32(r3_dst + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_dst, 2, true);
                ctx.R3 = r3_dst + 8;
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = ctx.R2;
                Memory.Write32(ctx.R3, ctx.R0);
                // Entry address is R7 + R4 * 32, so R4 = 3 gives R7 + 96; the add with zero copies
                // R5 into R0 and sets N, Z, C, V as Thumb ADDS does, while R5 keeps the entry
                // address across the call.
                ctx.R0 = ctx.R4 << 5;
                ctx.R5 = ctx.R7 + ctx.R0;
                uint r5_base = ctx.R5;
                uint r0_imm = 0;
                uint r0_sum = r5_base + r0_imm;
                ctx.N = (r0_sum & 0x80000000u) != 0;
                ctx.Z = (r0_sum == 0);
                ctx.C = r0_sum < r5_base;
                ctx.V = (int)((r5_base ^ r0_sum) & (r0_imm ^ r0_sum)) < 0;
                ctx.R0 = r0_sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
                // Link value is the resume label plus 1 for Thumb state; that same label is what
                // TryResumeAt checks when the call returns during an unwind, and failing that the
                // method returns at once.
                ctx.R14 = 36177997;
                Recomp.PushActiveCall(36177996);
                Funcs.FUN_02095118(ctx);   /* BL 0x02095118 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177996)) return;
            L_0228084C:
                Scheduler.Cycles += CPUTiming.FetchCycles(36177984u, 4, true);
                // Stores 52 at entry offset 16 and a zero byte at offset 28, relying on R5 still
                // holding the entry address after the call.
                ctx.R0 = 52;
                Memory.Write32(ctx.R5 + 16, ctx.R0);   /* STR R0, [R5,#0x10] */
                ctx.R0 = 0;
                Memory.Write8(ctx.R5 + 28, (byte)ctx.R0);   /* STRB R0, [R5,#0x1C] */
            L_02280854:
                Scheduler.Cycles += CPUTiming.FetchCycles(36177984u, 6, true) + CPUTiming.FetchCycles(36178016u, 1, true);
                // Runs for every index whether or not the argument was zero: the word at entry
                // offset 12 becomes 6, then R4 advances.
                ctx.R0 = ctx.R4 << 5;
                ctx.R1 = ctx.R7 + ctx.R0;
                ctx.R0 = 6;
                ctx.R4 += 1;
                Memory.Write32(ctx.R1 + 12, ctx.R0);
                uint r4_cmp = ctx.R4;
                uint r4_limit = 17;
                // Signed compare against 17, where N != V means R4 < 17, so indices 0 through 16
                // are visited: 17 passes in all.
                uint r4_diff = r4_cmp - r4_limit;
                ctx.N = (r4_diff & 0x80000000u) != 0;
                ctx.Z = (r4_diff == 0);
                ctx.C = r4_cmp >= r4_limit;
                ctx.V = (int)((r4_cmp ^ r4_limit) & (r4_cmp ^ r4_diff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36177966u, true);
                    goto L_0228082E;
                }
                // Releases the 24-byte local, then pops six words; the last word becomes the next
                // PC instead of being written into R15 directly.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36178016u, 2, true);        /* ADD SP, #0x18; POP {R3,R4,R5,R6,R7,R15} */
                ctx.R13 = ctx.R13 + 24;
                uint r13_134 = ctx.R13;
                uint r13_10e = r13_134;
                ctx.R3 = Memory.Read32(r13_10e + 0);
                ctx.R4 = Memory.Read32(r13_10e + 4);
                ctx.R5 = Memory.Read32(r13_10e + 8);
                ctx.R6 = Memory.Read32(r13_10e + 12);
                ctx.R7 = Memory.Read32(r13_10e + 16);
                uint nextPC13edc = Memory.Read32(r13_10e + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_10e, 6, false);
                ctx.R13 = r13_134 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(nextPC13edc, (nextPC13edc & 1) != 0);
                // Usual exit is a popped address equal to the caller's R14 without bit 0; other
                // popped values that match labels in this method branch there.
                if ((nextPC13edc & ~1u) == returnAddr) goto return13edc;
                switch (nextPC13edc & ~1u)
                {
                    case 36177966 /* 0x0228082E */:   goto L_0228082E;
                    case 36178004 /* 0x02280854 */:   goto L_02280854;
                }
                // Unsigned subtraction folds both bounds into one test: targets below the method
                // start wrap to huge values and skip the throw, while a target 10 bytes in gives
                // 10 < 86 and throws, being inside the method but not a known label.
                if ((nextPC13edc & ~1u) - 36177946u < 86u) throw Recomp.JumpError("OV1_FUN_02280818", 36178020u, nextPC13edc);
                // Targets outside the method go to IndirectJump, after which TailJump receives the
                // link saved before that jump along with returnAddr.
                uint linkPC13efa = ctx.R14;
                Recomp.IndirectJump(ctx, nextPC13edc);
                Recomp.TailJump(ctx, linkPC13efa, returnAddr);
            // Bit 0 of the popped PC is copied into CPSR bit 5, the Thumb flag, so an odd value
            // stays in Thumb and an even one switches to ARM.
            return13edc:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (nextPC13edc & 1u) << 5, 0xFF);
            }


            /// <summary>
            /// Recompiled original function at 0x02280870.
            /// </summary>
            public static void OV1_FUN_02280870(RecompContext ctx)
            {
                Recomp.NoteEntry(36178032);                       /* 02280870 */
                uint thisFunc = ctx.R14;
                uint returnAddr = thisFunc & ~1u;
                // Covers every label of the method, including the seven that follow a call;
                // L_022808AE is both a call return point and a branch target.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(36178046)) goto L_0228087E; /* 0228087E */
                    if (Recomp.TakePendingResume(36178054)) goto L_02280886; /* 02280886 */
                    if (Recomp.TakePendingResume(36178068)) goto L_02280894; /* 02280894 */
                    if (Recomp.TakePendingResume(36178078)) goto L_0228089E; /* 0228089E */
                    if (Recomp.TakePendingResume(36178080)) goto L_022808A0; /* 022808A0 */
                    if (Recomp.TakePendingResume(36178086)) goto L_022808A6; /* 022808A6 */
                    if (Recomp.TakePendingResume(36178094)) goto L_022808AE; /* 022808AE */
                    if (Recomp.TakePendingResume(36178098)) goto L_022808B2; /* 022808B2 */
                    if (Recomp.TakePendingResume(36178108)) goto L_022808BC; /* 022808BC */
                    if (Recomp.TakePendingResume(36178112)) goto L_022808C0; /* 022808C0 */
                    if (Recomp.TakePendingResume(36178130)) goto L_022808D2; /* 022808D2 */
                    if (Recomp.TakePendingResume(36178144)) goto L_022808E0; /* 022808E0 */
                    if (Recomp.TakePendingResume(36178156)) goto L_022808EC; /* 022808EC */
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36178016u, 7, true); /* PUSH {R1,R2,R3,R4,R5,R6,R7,R14} */
                Recomp.NoteBlock(ctx, 36178032);                  /* 02280870 */
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36178032);
                }
                // Pushes eight registers, 32 bytes; the saved R1..R3 slots at SP+0..11 also serve
                // as the 12-byte buffer used below, so no separate stack adjustment is made.
                uint r13_e1 = ctx.R13;
                uint r13_e7 = r13_e1 - 32;
                Memory.Write32(r13_e7 + 0, ctx.R1);
                Memory.Write32(r13_e7 + 4, ctx.R2);
                Memory.Write32(r13_e7 + 8, ctx.R3);
                Memory.Write32(r13_e7 + 12, ctx.R4);
                Memory.Write32(r13_e7 + 16, ctx.R5);
                Memory.Write32(r13_e7 + 20, ctx.R6);
                Memory.Write32(r13_e7 + 24, ctx.R7);
                Memory.Write32(r13_e7 + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_e7, 8, true);
                ctx.R13 = r13_e1 - 32;
                // R1 becomes the flag in R5 that selects constants and offsets later; R0 is scaled
                // by 16 to index 16-byte records, so R0 = 2 gives R6 = base + 32.
                ctx.R5 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36178164u);
                ctx.R1 = 36187276;
                ctx.R0 = ctx.R0 << 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36178168u);
                ctx.R7 = 36187404;
                ctx.R4 = 0;
                uint r1_base = ctx.R1;
                uint r0_off = ctx.R0;
                uint r6_sum = r1_base + r0_off;
                ctx.C = r6_sum < r1_base;
                ctx.V = (int)((r1_base ^ r6_sum) & (r0_off ^ r6_sum)) < 0;
                ctx.R6 = r6_sum;
            L_0228087E:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178016u, 1, true) + CPUTiming.FetchCycles(36178048u, 3, true);
                Recomp.NoteBlock(ctx, 36178046);                  /* 0228087E */
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36178046);
                }
                // Loop head: FUN_02019D10 receives the stack buffer in R0 and 12, the buffer's
                // byte length, in R1.
                ctx.R0 = ctx.R13;
                uint r1_17c = 0xC;
                ctx.N = (r1_17c & 0x80000000u) != 0;
                ctx.Z = (r1_17c == 0);
                ctx.R1 = r1_17c;
                Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
                ctx.R14 = 36178055;
                Recomp.PushActiveCall(36178054);
                Funcs.FUN_02019D10(ctx);   /* BL 0x02019D10 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178054)) return;
            L_02280886:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178048u, 4, true);
                // Reads byte R4 * 2 of the record at R6, so indices 0..7 examine bytes 0, 2, ...,
                // 14; a zero byte takes the path at L_022808A0.
                ctx.R0 = ctx.R4 << 1;
                ctx.R0 = Memory.Read8(ctx.R6 + ctx.R0);
                uint r0_198 = ctx.R0;
                uint r1_19c = 0x0;
                uint r0_19c = r0_198 - r1_19c;
                ctx.Z = (r0_19c == 0);
                ctx.V = (int)((r0_198 ^ r1_19c) & (r0_198 ^ r0_19c)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178080u, true);
                    goto L_022808A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36178048u, 3, true);
                // LSL #12 sets C from bit 20, the last bit shifted out; the shifted byte is passed
                // to FUN_020182C8 in R0.
                uint r0_1a2 = ctx.R0 << 12;
                ctx.N = (r0_1a2 & 0x80000000u) != 0;
                ctx.Z = (r0_1a2 == 0);
                ctx.C = (ctx.R0 & 1048576u) != 0;
                ctx.R0 = r0_1a2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36178069;
                Recomp.PushActiveCall(36178068);
                Funcs.FUN_020182C8(ctx);   /* BLX 0x020182C8 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178068)) return;
            L_02280894:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178048u, 5, true);
                // Nonzero path: the FUN_020182C8 result moves to R1 and 0x3F << 24 goes in R0 for
                // FUN_02018F44; C comes from bit 8 of 0x3F, which is 0.
                uint r0_1a4 = ctx.R0;
                uint r1_1a4 = 0;
                uint r1_sum = r0_1a4 + r1_1a4;
                ctx.V = (int)((r0_1a4 ^ r1_sum) & (r1_1a4 ^ r1_sum)) < 0;
                ctx.R1 = r1_sum;
                ctx.R0 = 0x3F;
                uint r0_shl = ctx.R0 << 24;
                ctx.N = (r0_shl & 0x80000000u) != 0;
                ctx.Z = (r0_shl == 0);
                ctx.C = (ctx.R0 & 256u) != 0;
                ctx.R0 = r0_shl;
                Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
                ctx.R14 = 36178079;
                Recomp.PushActiveCall(36178078);
                Funcs.FUN_02018F44(ctx);   /* BLX 0x02018F44 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178078)) return;
            L_0228089E:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178048u, 1, true);
                // Rejoins the zero-byte path at the FUN_020189D8 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(36178094u, true);
                goto L_022808AE;
            L_022808A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178080u, 3, true);
                // Zero-byte path: R0 is 0 here, so the shifted argument is 0. The FUN_020182C8
                // result stays in R0 and 0x3F << 24 goes in R1 for FUN_02019174, the reverse
                // register order of the other branch.
                uint r0_1a6 = ctx.R0 << 12;
                ctx.N = (r0_1a6 & 0x80000000u) != 0;
                ctx.Z = (r0_1a6 == 0);
                ctx.C = (ctx.R0 & 1048576u) != 0;
                ctx.R0 = r0_1a6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36178087;
                Recomp.PushActiveCall(36178086);
                Funcs.FUN_020182C8(ctx);   /* BLX 0x020182C8 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178086)) return;
            L_022808A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178080u, 4, true);
                ctx.R1 = 0x3F;
                uint r1_1a8 = ctx.R1 << 24;
                ctx.N = (r1_1a8 & 0x80000000u) != 0;
                ctx.Z = (r1_1a8 == 0);
                ctx.C = (ctx.R1 & 256u) != 0;
                ctx.R1 = r1_1a8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
                ctx.R14 = 36178095;
                Recomp.PushActiveCall(36178094);
                Funcs.FUN_02019174(ctx);   /* BLX 0x02019174 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178094)) return;
            L_022808AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178080u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 36178099;
                Recomp.PushActiveCall(36178098);
                Funcs.FUN_020189D8(ctx);   /* BLX 0x020189D8 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178098)) return;
            L_022808B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178080u, 3, true);
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                // Second buffer word depends on the flag: a nonzero R5 stores 1353728, a zero R5
                // stores 225 << 12 = 921600.
                uint r5_1b2 = ctx.R5;
                ctx.Z = (r5_1b2 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178108u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36178080u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(36178172u);
                    ctx.R0 = 1353728;
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178112u, true);
                    goto L_022808C0;
                }
            L_022808BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178080u, 2, true);
                ctx.R0 = 225;
                ctx.R0 = ctx.R0 << 12;
            L_022808C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178112u, 9, true);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // R0 = 36187180 + R4 * 12 walks a 12-byte-stride table, so R4 = 2 gives +24; R1
                // points at the buffer, the same argument shape as the first method's FUN_02095118
                // call.
                ctx.R0 = 12;
                ctx.R1 = ctx.R4;
                uint r1_1c6 = ctx.R0 * ctx.R1;
                ctx.R1 = r1_1c6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36178176u);
                ctx.R0 = 36187180;
                uint r0_1ca = ctx.R0;
                uint r1_1ce = ctx.R1;
                uint r2_1d2 = r0_1ca + r1_1ce;
                ctx.N = (r2_1d2 & 0x80000000u) != 0;
                ctx.Z = (r2_1d2 == 0);
                ctx.C = r2_1d2 < r0_1ca;
                ctx.V = (int)((r0_1ca ^ r2_1d2) & (r1_1ce ^ r2_1d2)) < 0;
                ctx.R0 = r2_1d2;
                ctx.R1 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
                ctx.R14 = 36178131;
                Recomp.PushActiveCall(36178130);
                Funcs.FUN_02095118(ctx);   /* BL 0x02095118 */
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178130)) return;
            L_022808D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178112u, 2, true);
                // The flag chooses which entry of the shared R7 table gets 6 at offset 12: offset
                // 44 = 32 + 12 lands in entry R4 + 1, so indices 0..7 cover entries 1..8.
                uint r5_1ea = ctx.R5;
                ctx.Z = (r5_1ea == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178144u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36178112u, 5, true);
                    ctx.R0 = ctx.R4 << 5;
                    ctx.R1 = ctx.R7 + ctx.R0;
                    ctx.R0 = 6;
                    Memory.Write32(ctx.R1 + 44, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178156u, true);
                    goto L_022808EC;
                }
            L_022808E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178144u, 6, true);
                // 75 << 2 = 300 = 9 * 32 + 12, so a zero flag writes offset 12 of entry R4 + 9,
                // covering entries 9..16.
                ctx.R0 = ctx.R4 << 5;
                ctx.R2 = ctx.R7 + ctx.R0;
                ctx.R0 = 75;
                ctx.R1 = 6;
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            L_022808EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(36178144u, 3, true);
                ctx.R4 += 1;
                uint r4_cmp = ctx.R4;
                // Signed compare against 8 loops R4 from 0 through 7: eight passes.
                uint r4_limit = 8;
                uint r4_diff = r4_cmp - r4_limit;
                ctx.N = (r4_diff & 0x80000000u) != 0;
                ctx.Z = (r4_diff == 0);
                ctx.C = r4_cmp >= r4_limit;
                ctx.V = (int)((r4_cmp ^ r4_limit) & (r4_cmp ^ r4_diff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36178046u, true);
                    goto L_0228087E;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36178144u, 1, true);        /* POP {R1,R2,R3,R4,R5,R6,R7,R15} */
                // Nothing to release: the pop reads the buffer words back as R1..R3, restores
                // R4..R7, and takes the last word as the next PC.
                uint r13_21e = ctx.R13;
                uint r13_1f8 = r13_21e;
                ctx.R1 = Memory.Read32(r13_1f8 + 0);
                ctx.R2 = Memory.Read32(r13_1f8 + 4);
                ctx.R3 = Memory.Read32(r13_1f8 + 8);
                ctx.R4 = Memory.Read32(r13_1f8 + 12);
                ctx.R5 = Memory.Read32(r13_1f8 + 16);
                ctx.R6 = Memory.Read32(r13_1f8 + 20);
                ctx.R7 = Memory.Read32(r13_1f8 + 24);
                uint nextPC1f8e = Memory.Read32(r13_1f8 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1f8, 8, false);
                ctx.R13 = r13_21e + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(nextPC1f8e, (nextPC1f8e & 1) != 0);
                // Exit follows the same rules as the first method, with this method's own label
                // set and a 146-byte range check.
                if ((nextPC1f8e & ~1u) == returnAddr) goto return1f8e;
                switch (nextPC1f8e & ~1u)
                {
                    case 36178046 /* 0x0228087E */:       goto L_0228087E;
                    case 36178080 /* 0x022808A0 */:       goto L_022808A0;
                    case 36178094 /* 0x022808AE */:       goto L_022808AE;
                    case 36178108 /* 0x022808BC */:       goto L_022808BC;
                    case 36178112 /* 0x022808C0 */:       goto L_022808C0;
                    case 36178144 /* 0x022808E0 */:       goto L_022808E0;
                    case 36178156 /* 0x022808EC */:       goto L_022808EC;
                }
                if ((nextPC1f8e & ~1u) - 36178034u < 146u) throw Recomp.JumpError("OV1_FUN_02280870", 36178162u, nextPC1f8e);
                uint linkPC1fa0 = ctx.R14;
                Recomp.IndirectJump(ctx, nextPC1f8e);
                Recomp.TailJump(ctx, linkPC1fa0, returnAddr);
            return1f8e:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (nextPC1f8e & 1u) << 5, 0xFF);
            }

        }
    }
}
