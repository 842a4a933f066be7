/*
 * Runs the ARM7 guest routine at 0x03804130 against the registers and flags in ctx, adding the
 * cost of each block to Scheduler.Cycles. FUN_03804130 builds a 0x20-byte guest stack frame and
 * keeps a position from R0 in R7, a running pointer from R1 at frame offset 0 and a remaining
 * count from R2 in R5. If FUN_03803DD4 returns nonzero, it reads a size field through the pointer
 * at 0x38041A4 and loops over chunks. Each chunk is capped by the room left before a boundary and
 * by the count. It calls FUN_03803FA8, FUN_03803FCC, FUN_03803E00 and FUN_03803D24 in turn, and
 * the loop stops early when the word at R6+0 is nonzero. static_1_0380414E enters the same loop at
 * its head and FUN_03804198 at its count test, so both rely on the frame and R5–R7 set up by
 * FUN_03804130; all three leave through the same pop-and-dispatch epilogue.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs are R0 = start position, R1 = pointer and R2 = count, and R13 needs 0x20
            /// writable bytes below it. On exit R1 holds the pointer advanced by every completed
            /// chunk and R2 holds the size field once the loop was reached. R3 ends as the popped
            /// return word, while R4–R7 come back as they were on entry.
            /// </summary>
            public static void FUN_03804130(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03804130);
                // The caller's return address with bit 0 cleared; the epilogue treats a popped
                // word equal to it as a plain return rather than a jump to dispatch.
                uint post_call_target = (uint)(ctx.R14 & ~1);
                {
                    // A pending resume re-enters at the label after the call site that
                    // TakePendingResume accepts, skipping the prologue. Those labels assume the
                    // frame and R4–R7 are already as they were at that call; with no match,
                    // execution starts fresh.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x0380413C)) goto L_0380413C;
                        if (Recomp.TakePendingResume(0x0380414E)) goto L_0380414E;
                        if (Recomp.TakePendingResume(0x0380415E)) goto L_0380415E;
                        if (Recomp.TakePendingResume(0x03804162)) goto L_03804162;
                        if (Recomp.TakePendingResume(0x03804174)) goto L_03804174;
                        if (Recomp.TakePendingResume(0x03804180)) goto L_03804180;
                        if (Recomp.TakePendingResume(0x03804188)) goto L_03804188;
                        if (Recomp.TakePendingResume(0x03804198)) goto L_03804198;
                        if (Recomp.TakePendingResume(0x0380419C)) goto L_0380419C;
                    }
                    // Charges the entry block and lets due scheduler events run before any guest
                    // state changes.
                    Scheduler.Cycles += 12;
    Recomp.NoteBlock(ctx, (uint)0x03804130);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, (uint)0x03804130);
    }
                    // Pushes R1–R7 then R14, lowest register at the lowest address, giving R1 at
                    // sp+0 through R14 at sp+0x1C; the epilogue pops this exact layout.
                    uint temp_r13 = (uint)ctx.R13;
                    uint temp_sp = temp_r13 - 0X20u;
                    Write32(temp_sp + 0X0u, (uint)ctx.R1);
                    Write32(temp_sp + 0X4u, (uint)ctx.R2);
                    Write32(temp_sp + 0X8u, (uint)ctx.R3);
                    Write32(temp_sp + 0XCu, (uint)ctx.R4);
                    Write32(temp_sp + 0X10u, (uint)ctx.R5);
                    Write32(temp_sp + 0X14u, (uint)ctx.R6);
                    Write32(temp_sp + 0X18u, (uint)ctx.R7);
                    Write32(temp_sp + 0X1Cu, (uint)ctx.R14);
                    // The cost of the 8-word sequential store is deducted after the writes.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp, 8);
                    // R13 moves only after the stores, which address the new frame through
                    // temp_sp.
                    ctx.R13 = temp_r13 - 0X20u; //addi
                    ctx.R7 = (uint)ctx.R0;
                    // sp+0 already holds R1 from the push; from here on it is the running pointer
                    // that each completed chunk advances, which is why the popped R1 differs from
                    // the input.
                    Write32(ctx.R13 + 0X0u, (uint)ctx.R1);
                    // Moves R2 into R5 as the remaining count, with N and Z set from it; adding
                    // zero always clears C and V.
                    uint temp_r0_2 = (uint)ctx.R2;
                    uint temp_r1 = 0u; //addi
                    uint temp_r0_11 = temp_r0_2 + temp_r1;
                    ctx.N = (int)temp_r0_11 < 0;
                    ctx.Z = temp_r0_11 == 0;
                    ctx.C = temp_r0_11 < temp_r0_2;
                    ctx.V = (((temp_r0_2 ^ temp_r0_11) & (temp_r1 ^ temp_r0_11)) & 0x80000000) != 0;
                    ctx.R5 = (uint)temp_r0_11;
                    Scheduler.Cycles += 4;
                    // Bit 0 set in the return address marks 0x0380413C as Thumb code.
                    // PushActiveCall and PopActiveCall bracket the callee so an unwind can be
                    // matched to this call site.
                    ctx.R14 = (uint)(0x380413Du);
                    Recomp.PushActiveCall(0x0380413C);
                    Funcs.FUN_03803DD4(ctx);
                    Recomp.PopActiveCall();
                    // When an unwind is in progress, execution continues only if TryResumeAt
                    // accepts this site; otherwise the method returns at once with its frame still
                    // on the guest stack.
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x0380413C)) return;
                    }
                L_0380413C:
                    Scheduler.Cycles += 4;
                    // Compares FUN_03803DD4's R0 with zero; a zero result skips the whole loop and
                    // exits with R0 still zero.
                    uint temp_v0_3 = (uint)ctx.R0;
                    uint temp_v1 = 0u;
                    uint temp_t1 = temp_v0_3 - temp_v1;
                    ctx.N = (int)temp_t1 < 0;
                    ctx.Z = temp_t1 == 0;
                    ctx.C = temp_v0_3 >= temp_v1;
                    ctx.V = (((temp_v0_3 ^ temp_v1) & (temp_v0_3 ^ temp_t1)) & 0x80000000) != 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        goto L_0380419C;
                    }
                    Scheduler.Cycles += 20;
                    // Follows the pointer stored at 0x38041A4 to a block held in R6 for the whole
                    // loop. Its word at +0x24 goes to sp+4 as the size and size-1 goes to sp+8 as
                    // the mask, overwriting the saved R2 and R3 slots; a zero size makes the mask
                    // 0xFFFFFFFF.
                    ctx.R0 = (uint)Word((uint)0x38041A4);
                    ctx.R6 = (uint)Word((uint)ctx.R0);
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X24u);
                    Write32(ctx.R13 + 0X4u, (uint)ctx.R0);
                    ctx.R0 = (uint)ctx.R0 - 1; //addiu
                    Write32(ctx.R13 + 0X8u, (uint)ctx.R0);
                    Scheduler.Cycles += 4;
                    // Enters at the count test, so a zero count leaves without running any chunk.
                    goto L_03804198;
                L_0380414E:
                    Scheduler.Cycles += 18;
    // Loop head: events are checked once per chunk.
    Recomp.NoteBlock(ctx, (uint)0x0380414E);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, (uint)0x0380414E);
    }
                    // Room before the next boundary is size - (R7 AND mask). For example, size
                    // 0x200 with R7 = 0x1234 gives 0x200 - 0x34 = 0x1CC.
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X8u);
                    ctx.R1 = (uint)ctx.R7;
                    ctx.R1 = (uint)(ctx.R1 & ctx.R0);
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X4u);
                    ctx.R4 = (uint)ctx.R0 - ctx.R1; //subu
                    uint temp_t4 = (uint)ctx.R4;
                    uint temp_t5 = (uint)ctx.R5;
                    // Unsigned compare of the room with the count R5. When R4 is higher (C set and
                    // Z clear), R4 is replaced by R5, so R4 becomes the smaller of the two; room
                    // 0x1CC with count 0x100 gives a chunk of 0x100.
                    uint temp_t2 = temp_t4 - temp_t5;
                    ctx.N = (int)temp_t2 < 0;
                    ctx.Z = temp_t2 == 0;
                    ctx.C = temp_t4 >= temp_t5;
                    ctx.V = (((temp_t4 ^ temp_t5) & (temp_t4 ^ temp_t2)) & 0x80000000) != 0;
                    if (!ctx.C || ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 2;
                        uint temp_r5 = (uint)ctx.R5;
                        uint temp_r0_8 = 0u;
                        uint temp_r4 = temp_r5 + temp_r0_8;
                        ctx.N = (int)temp_r4 < 0;
                        ctx.Z = temp_r4 == 0;
                        ctx.C = temp_r4 < temp_r5;
                        ctx.V = (((temp_r5 ^ temp_r4) & (temp_r0_8 ^ temp_r4)) & 0x80000000) != 0;
                        ctx.R4 = (uint)temp_r4;
                    }
                L_0380415E:
                    Scheduler.Cycles += 4;
                    // FUN_03803FA8 receives R0 = size and R1 = R7 AND mask, both left over from
                    // the loop head; R4 still holds the chunk length.
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804163u);
                    Recomp.PushActiveCall(0x03804162);
                    Funcs.FUN_03803FA8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804162)) return;
                    }
                L_03804162:
                    Scheduler.Cycles += 22;
                    // Stores [R6+0x28] + 1 + chunk length at offset 4 of the block whose address
                    // is read from 0x38041A8. For example, a field of 0x3F and a chunk of 0x100
                    // store 0x140.
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X28u);
                    ctx.R0 = ctx.R0 + 0X1u; //addiu
                    ctx.R1 = (uint)ctx.R0 + (uint)ctx.R4; //addu
                    ctx.R0 = (uint)Word((uint)0x38041A8);
                    Write32(ctx.R0 + 0X4u, (uint)ctx.R1);
                    // Sets R0 = position R7 and R1 = 0xA for FUN_03803FCC. The flags follow these
                    // moves, so C and V come out clear and N and Z are false because 0xA is
                    // positive and nonzero.
                    uint temp_r7 = (uint)ctx.R7;
                    uint temp_r0_9 = 0u; //addiu
                    uint temp_r0_10 = temp_r7 + temp_r0_9;
                    ctx.C = temp_r0_10 < temp_r7;
                    ctx.V = (((temp_r7 ^ temp_r0_10) & (temp_r0_9 ^ temp_r0_10)) & 0x80000000) != 0;
                    ctx.R0 = (uint)temp_r0_10;
                    uint temp_r0_18 = 0xAu; //addiu
                    ctx.N = (int)temp_r0_18 < 0;
                    ctx.Z = temp_r0_18 == 0;
                    ctx.R1 = (uint)temp_r0_18;
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804175u);
                    Recomp.PushActiveCall(0x03804174);
                    Funcs.FUN_03803FCC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804174)) return;
                    }
                L_03804174:
                    Scheduler.Cycles += 16;
                    // Arguments for FUN_03803E00 are R0 = running pointer from sp+0, R1 = 0, R2 =
                    // chunk length and R3 = the word at 0x038041AC.
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X0u);
                    ctx.R3 = (uint)Word((uint)0x038041AC);
                    ctx.R1 = (uint)0u; //addiu
                    uint temp_r0_12 = (uint)ctx.R4;
                    uint temp_r2 = 0u; //addiu
                    uint temp_r0_13 = temp_r0_12 + temp_r2;
                    ctx.N = (int)temp_r0_13 < 0;
                    ctx.Z = temp_r0_13 == 0;
                    ctx.C = temp_r0_13 < temp_r0_12;
                    ctx.V = (((temp_r0_12 ^ temp_r0_13) & (temp_r2 ^ temp_r0_13)) & 0x80000000) != 0;
                    ctx.R2 = (uint)temp_r0_13;
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804181u);
                    Recomp.PushActiveCall(0x03804180);
                    Funcs.FUN_03803E00(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804180)) return;
                    }
                L_03804180:
                    Scheduler.Cycles += 12;
                    // FUN_03803D24 receives the words at R6+0x30 and R6+0x34.
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X30u);
                    ctx.R1 = (uint)Word((uint)ctx.R6 + 0X34u);
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804189u);
                    Recomp.PushActiveCall(0x03804188);
                    Funcs.FUN_03803D24(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804188)) return;
                    }
                L_03804188:
                    Scheduler.Cycles += 8;
                    // A nonzero word at R6+0 ends the loop before the pointer, position and count
                    // advance, so this chunk is not counted in the returned R1.
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X0u);
                    uint temp_r0_14 = (uint)ctx.R0;
                    uint temp_r1_2 = 0u;
                    uint temp_r0_15 = temp_r0_14 - temp_r1_2;
                    ctx.N = (int)temp_r0_15 < 0;
                    ctx.Z = temp_r0_15 == 0;
                    ctx.C = temp_r0_14 >= temp_r1_2;
                    ctx.V = (((temp_r0_14 ^ temp_r1_2) & (temp_r0_14 ^ temp_r0_15)) & 0x80000000) != 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        goto L_0380419C;
                    }
                    // Advances R7 and the pointer at sp+0 by the chunk length and subtracts it
                    // from R5. Because R4 was capped at R5 on this path, R5 cannot wrap below
                    // zero.
                    Scheduler.Cycles += 12;
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X0u);
                    ctx.R7 = (uint)ctx.R7 + ctx.R4; //addu
                    ctx.R0 = (uint)ctx.R0 + ctx.R4; //addu
                    Write32(ctx.R13 + 0X0u, (uint)ctx.R0);
                    ctx.R5 = (uint)ctx.R5 - ctx.R4; //subu
                L_03804198:
                    Scheduler.Cycles += 4;
                    // A nonzero count starts another chunk, and zero falls into the epilogue.
                    uint temp_r5_3 = (uint)ctx.R5;
                    uint temp_r0_19 = 0u; //addiu
                    uint temp_r0_21 = temp_r5_3 - temp_r0_19;
                    ctx.N = (int)temp_r0_21 < 0;
                    ctx.Z = temp_r0_21 == 0;
                    ctx.C = temp_r5_3 >= temp_r0_19;
                    ctx.V = (((temp_r5_3 ^ temp_r0_19) & (temp_r5_3 ^ temp_r0_21)) & 0x80000000) != 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        goto L_0380414E;
                    }
                L_0380419C:
                    uint temp_t9;
                    // The block runs once; its switch jumps back into the body only when the
                    // popped word names one of this method's labels.
                    do
                    {
                    Scheduler.Cycles += 10;
                    // Pops R1–R7 from the frame; the saved R3 loaded here is replaced by the next
                    // pop.
                    uint temp_r5_4 = (uint)ctx.R13;
                    ctx.R1 = (uint)Read32((uint)temp_r5_4 + 0X0u);
                    ctx.R2 = (uint)Read32((uint)temp_r5_4 + 0X4u);
                    ctx.R3 = (uint)Read32((uint)temp_r5_4 + 0X8u);
                    ctx.R4 = (uint)Read32((uint)temp_r5_4 + 0XCu);
                    ctx.R5 = (uint)Read32((uint)temp_r5_4 + 0X10u);
                    ctx.R6 = (uint)Read32((uint)temp_r5_4 + 0X14u);
                    ctx.R7 = (uint)Read32((uint)temp_r5_4 + 0X18u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r5_4, 7);
                    ctx.R13 = temp_r5_4 + 0X1Cu;
                    uint temp_r29 = (uint)ctx.R13;
                    // Pops the saved R14 into R3 as the jump target, which leaves R13 0x20 above
                    // the frame, where it stood on entry.
                    ctx.R3 = (uint)Read32((uint)temp_r29 + 0X0u);
                    ctx.R13 = temp_r29 + 0X4u;
                    temp_t9 = (uint)ctx.R3;
                    // Branch cost depends on the target, and its bit 0 selects Thumb timing.
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_t9, (temp_t9 & 1u) != 0u);
                    // A target equal to the caller's return address is a normal return.
                    // return_usermode copies bit 0 of the target into CPSR bit 5, the Thumb state
                    // bit.
                    if ((temp_t9 & ~1u) == post_call_target) goto return_usermode;
    // Any other target that matches a label here resumes at it; the switch splits at 0x0380415E
    // into two smaller lookups.
    uint temp_t9u = temp_t9 & ~1u;
    if (temp_t9u <= 0x0380415Eu) switch (temp_t9u) {
        case 0x0380414Eu: goto L_0380414E;
        case 0x0380415Eu: goto L_0380415E;
    } else switch (temp_t9u) {
        case 0x03804198u: goto L_03804198;
        case 0x0380419Cu: goto L_0380419C;
    }
                    } while (false);
                    // An unmatched target inside this method's range (0x3804132 up to, not
                    // including, 0x38041A2) has no label to land on and raises a JumpError.
                    if ((temp_t9 & ~1u) >= 0X3804132u && (temp_t9 & ~1u) < 0X38041A2u) throw Recomp.JumpError("FUN_03804130", 0X38041A0u, (uint)temp_t9);
                    // Any other target goes to IndirectJump. TailJump then gets the R14 read
                    // before that call together with the entry return address.
                    uint unwound_ra = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)temp_t9);
                    Recomp.TailJump(ctx, unwound_ra, post_call_target);
                return_usermode:
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_t9 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Enters at the loop head without a prologue. The caller must already have
            /// FUN_03804130's frame at R13, with pointer, size and mask at sp+0, +4 and +8, and R5
            /// = count, R6 = block pointer, R7 = position. The epilogue pops that frame and leaves
            /// through the return word saved in it.
            /// </summary>
            public static void static_1_0380414E(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0380414E);
                // Compared later with the word popped from the frame; when that word differs, it
                // goes through the label switch or IndirectJump instead of returning.
                uint post_call_target = (uint)(ctx.R14 & ~1);
                {
                    // Resume points cover only the call sites and the epilogue reachable from the
                    // loop head; the count test has no label of its own here.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x0380415E)) goto L_0380415E;
                        if (Recomp.TakePendingResume(0x03804162)) goto L_03804162;
                        if (Recomp.TakePendingResume(0x03804174)) goto L_03804174;
                        if (Recomp.TakePendingResume(0x03804180)) goto L_03804180;
                        if (Recomp.TakePendingResume(0x03804188)) goto L_03804188;
                        if (Recomp.TakePendingResume(0x0380419C)) goto L_0380419C;
                    }
                L_0380414E:
                    Scheduler.Cycles += 18;
    // Events are checked at every pass through the loop head, including the first.
    Recomp.NoteBlock(ctx, (uint)0x0380414E);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, (uint)0x0380414E);
    }
                    // Same room computation as the loop head above: R4 = [sp+4] - (R7 AND [sp+8]).
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X8u);
                    ctx.R1 = (uint)ctx.R7;
                    ctx.R1 = (uint)(ctx.R1 & ctx.R0);
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X4u);
                    ctx.R4 = (uint)ctx.R0 - ctx.R1; //subu
                    uint temp_t4 = (uint)ctx.R4;
                    uint temp_t5 = (uint)ctx.R5;
                    uint temp_t2 = temp_t4 - temp_t5;
                    ctx.N = (int)temp_t2 < 0;
                    ctx.Z = temp_t2 == 0;
                    ctx.C = temp_t4 >= temp_t5;
                    ctx.V = (((temp_t4 ^ temp_t5) & (temp_t4 ^ temp_t2)) & 0x80000000) != 0;
                    // R4 is kept when it is at most R5 and replaced by R5 otherwise. Room 0x40
                    // with count 0x300 keeps 0x40, while room 0x400 with count 0x30 gives 0x30.
                    if (!ctx.C || ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 2;
                        uint temp_r5 = (uint)ctx.R5;
                        uint temp_r0_8 = 0u;
                        uint temp_r4 = temp_r5 + temp_r0_8;
                        ctx.N = (int)temp_r4 < 0;
                        ctx.Z = temp_r4 == 0;
                        ctx.C = temp_r4 < temp_r5;
                        ctx.V = (((temp_r5 ^ temp_r4) & (temp_r0_8 ^ temp_r4)) & 0x80000000) != 0;
                        ctx.R4 = (uint)temp_r4;
                    }
                L_0380415E:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    // Each call sets R14 to the address after it with bit 0 set. If the callee
                    // leaves an unwind that TryResumeAt rejects, the method returns with the frame
                    // still on the stack.
                    ctx.R14 = (uint)(0x3804163u);
                    Recomp.PushActiveCall(0x03804162);
                    Funcs.FUN_03803FA8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804162)) return;
                    }
                L_03804162:
                    Scheduler.Cycles += 22;
                    // Writes [R6+0x28] + 1 + R4 to offset 4 of the block read from 0x38041A8, then
                    // calls FUN_03803FCC with R0 = R7 and R1 = 0xA.
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X28u);
                    ctx.R0 = ctx.R0 + 0X1u; //addiu
                    ctx.R1 = (uint)ctx.R0 + (uint)ctx.R4; //addu
                    ctx.R0 = (uint)Word((uint)0x38041A8);
                    Write32(ctx.R0 + 0X4u, (uint)ctx.R1);
                    uint temp_r7 = (uint)ctx.R7;
                    uint temp_r0_9 = 0u; //addiu
                    uint temp_r0_10 = temp_r7 + temp_r0_9;
                    ctx.C = temp_r0_10 < temp_r7;
                    ctx.V = (((temp_r7 ^ temp_r0_10) & (temp_r0_9 ^ temp_r0_10)) & 0x80000000) != 0;
                    ctx.R0 = (uint)temp_r0_10;
                    uint temp_r0_18 = 0xAu; //addiu
                    ctx.N = (int)temp_r0_18 < 0;
                    ctx.Z = temp_r0_18 == 0;
                    ctx.R1 = (uint)temp_r0_18;
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804175u);
                    Recomp.PushActiveCall(0x03804174);
                    Funcs.FUN_03803FCC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804174)) return;
                    }
                L_03804174:
                    Scheduler.Cycles += 16;
                    // R3 for FUN_03803E00 is reloaded from 0x038041AC on every chunk, and R2 takes
                    // the chunk length with the flags set from it.
                    ctx.R0 = (uint)Word((uint)ctx.R13 + 0X0u);
                    ctx.R3 = (uint)Word((uint)0x038041AC);
                    ctx.R1 = (uint)0u; //addiu
                    uint temp_r0_12 = (uint)ctx.R4;
                    uint temp_r2 = 0u; //addiu
                    uint temp_r0_13 = temp_r0_12 + temp_r2;
                    ctx.N = (int)temp_r0_13 < 0;
                    ctx.Z = temp_r0_13 == 0;
                    ctx.C = temp_r0_13 < temp_r0_12;
                    ctx.V = (((temp_r0_12 ^ temp_r0_13) & (temp_r2 ^ temp_r0_13)) & 0x80000000) != 0;
                    ctx.R2 = (uint)temp_r0_13;
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804181u);
                    Recomp.PushActiveCall(0x03804180);
                    Funcs.FUN_03803E00(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804180)) return;
                    }
                L_03804180:
                    Scheduler.Cycles += 12;
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X30u);
                    ctx.R1 = (uint)Word((uint)ctx.R6 + 0X34u);
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)(0x3804189u);
                    Recomp.PushActiveCall(0x03804188);
                    Funcs.FUN_03803D24(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x03804188)) return;
                    }
                L_03804188:
                    Scheduler.Cycles += 8;
                    // A nonzero word at R6+0 skips the advance and drops straight into the
                    // epilogue.
                    ctx.R0 = (uint)Word((uint)ctx.R6 + 0X0u);
                    uint temp_r0_14 = (uint)ctx.R0;
                    uint temp_r1_2 = 0u;
                    uint temp_r0_15 = temp_r0_14 - temp_r1_2;
                    ctx.N = (int)temp_r0_15 < 0;
                    ctx.Z = temp_r0_15 == 0;
                    ctx.C = temp_r0_14 >= temp_r1_2;
                    ctx.V = (((temp_r0_14 ^ temp_r1_2) & (temp_r0_14 ^ temp_r0_15)) & 0x80000000) != 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        // The advance and the count test form one 16-cycle block here, where
                        // FUN_03804130 splits them into 12 and 4.
                        Scheduler.Cycles += 16;
                        ctx.R0 = (uint)Word((uint)ctx.R13 + 0X0u);
                        ctx.R7 = (uint)ctx.R7 + ctx.R4; //addu
                        ctx.R0 = (uint)ctx.R0 + ctx.R4; //addu
                        Write32(ctx.R13 + 0X0u, (uint)ctx.R0);
                        ctx.R5 = (uint)ctx.R5 - ctx.R4; //subu
                        uint temp_r5_3 = (uint)ctx.R5;
                        uint temp_r0_19 = 0u; //addiu
                        uint temp_r0_20 = temp_r5_3 - temp_r0_19;
                        ctx.N = (int)temp_r0_20 < 0;
                        ctx.Z = temp_r0_20 == 0;
                        ctx.C = temp_r5_3 >= temp_r0_19;
                        ctx.V = (((temp_r5_3 ^ temp_r0_19) & (temp_r5_3 ^ temp_r0_20)) & 0x80000000) != 0;
                        // A nonzero remaining count jumps back to the loop head, and zero falls
                        // through to the epilogue.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                            goto L_0380414E;
                        }
                    }
                L_0380419C:
                    uint temp_t9;
                    do
                    {
                    Scheduler.Cycles += 10;
                    uint temp_r5_4 = (uint)ctx.R13;
                    ctx.R1 = (uint)Read32((uint)temp_r5_4 + 0X0u);
                    ctx.R2 = (uint)Read32((uint)temp_r5_4 + 0X4u);
                    ctx.R3 = (uint)Read32((uint)temp_r5_4 + 0X8u);
                    ctx.R4 = (uint)Read32((uint)temp_r5_4 + 0XCu);
                    ctx.R5 = (uint)Read32((uint)temp_r5_4 + 0X10u);
                    ctx.R6 = (uint)Read32((uint)temp_r5_4 + 0X14u);
                    ctx.R7 = (uint)Read32((uint)temp_r5_4 + 0X18u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r5_4, 7);
                    ctx.R13 = temp_r5_4 + 0X1Cu;
                    uint temp_r29 = (uint)ctx.R13;
                    // As in FUN_03804130, R3 ends as the popped return word, and R13 rises by 0x20
                    // in total.
                    ctx.R3 = (uint)Read32((uint)temp_r29 + 0X0u);
                    ctx.R13 = temp_r29 + 0X4u;
                    temp_t9 = (uint)ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_t9, (temp_t9 & 1u) != 0u);
                    if ((temp_t9 & ~1u) == post_call_target) goto return_usermode;
    // Only two labels are dispatch targets here: the FUN_03803FA8 call site and the epilogue.
    uint temp_t9u = temp_t9 & ~1u;
    if (temp_t9u <= 0x0380415Eu) switch (temp_t9u) {
        case 0x0380415Eu: goto L_0380415E;
    } else switch (temp_t9u) {
        case 0x0380419Cu: goto L_0380419C;
    }
                    } while (false);
                    // The error range starts at 0x3804150, just past this entry point.
                    if ((temp_t9 & ~1u) >= 0X3804150u && (temp_t9 & ~1u) < 0X38041A2u) throw Recomp.JumpError("static_1_0380414E", 0X38041A0u, (uint)temp_t9);
                    uint unwound_ra = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)temp_t9);
                    Recomp.TailJump(ctx, unwound_ra, post_call_target);
                return_usermode:
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_t9 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Enters at the loop's count test with FUN_03804130's frame at R13. A nonzero R5 hands
            /// the rest of the loop to static_1_0380414E, followed by TailJump. A zero R5 runs the
            /// epilogue inline.
            /// </summary>
            public static void FUN_03804198(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03804198);
                // Entry return address with bit 0 cleared, used both by the inline epilogue and by
                // the TailJump after the loop call.
                uint post_call_target = (uint)(ctx.R14 & ~1);
                {
                    // Events are checked before the count is tested.
                    Scheduler.Cycles += 4;
                    Recomp.NoteBlock(ctx, (uint)0x03804198);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, (uint)0x03804198);
                    }
                    // Compares R5 with zero; C is always set and V always clear.
                    uint temp_r5 = (uint)ctx.R5;
                    uint temp_r0 = 0u; //addiu
                    uint temp_r0_2 = temp_r5 - temp_r0;
                    ctx.N = (int)temp_r0_2 < 0;
                    ctx.Z = temp_r0_2 == 0;
                    ctx.C = temp_r5 >= temp_r0;
                    ctx.V = (((temp_r5 ^ temp_r0) & (temp_r5 ^ temp_r0_2)) & 0x80000000) != 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        // R14 is captured before the call because the loop body rewrites ctx.R14
                        // at each of its own calls.
                        uint caller_ra = (uint)ctx.R14;
                        Funcs.static_1_0380414E(ctx);
                        Recomp.TailJump(ctx, caller_ra, post_call_target);
                        return;
                    }
                    // Zero count: pops R1–R7, then the saved return word into R3, restoring R13 by
                    // 0x20 in total.
                    Scheduler.Cycles += 10;
                    uint temp_r5_2 = (uint)ctx.R13;
                    ctx.R1 = (uint)Read32((uint)temp_r5_2 + 0X0u);
                    ctx.R2 = (uint)Read32((uint)temp_r5_2 + 0X4u);
                    ctx.R3 = (uint)Read32((uint)temp_r5_2 + 0X8u);
                    ctx.R4 = (uint)Read32((uint)temp_r5_2 + 0XCu);
                    ctx.R5 = (uint)Read32((uint)temp_r5_2 + 0X10u);
                    ctx.R6 = (uint)Read32((uint)temp_r5_2 + 0X14u);
                    ctx.R7 = (uint)Read32((uint)temp_r5_2 + 0X18u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r5_2, 7);
                    ctx.R13 = temp_r5_2 + 0X1Cu;
                    uint temp_r29 = (uint)ctx.R13;
                    ctx.R3 = (uint)Read32((uint)temp_r29 + 0X0u);
                    ctx.R13 = temp_r29 + 0X4u;
                    uint temp_t7 = (uint)ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_t7, (temp_t7 & 1u) != 0u);
                    // A popped word equal to the entry return address returns normally.
                    if ((temp_t7 & ~1u) == post_call_target) goto return_usermode;
                    // This method has no labels, so any target from 0x380419A up to, not
                    // including, 0x38041A2 raises a JumpError. Others go to IndirectJump and then
                    // TailJump.
                    if ((temp_t7 & ~1u) >= 0X380419Au && (temp_t7 & ~1u) < 0X38041A2u) throw Recomp.JumpError("FUN_03804198", 0X38041A0u, (uint)temp_t7);
                    uint unwound_ra = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)temp_t7);
                    Recomp.TailJump(ctx, unwound_ra, post_call_target);
                return_usermode:
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
