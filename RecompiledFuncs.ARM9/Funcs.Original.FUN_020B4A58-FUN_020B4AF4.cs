/*
 * Six emulated Thumb routines run against a RecompContext. They read and write guest registers,
 * flags and Memory, add CPUTiming costs to Scheduler.Cycles, and call HandleEvents once the count
 * reaches NextEvent. Each routine saves LR with bit 0 cleared as its expected return. At the end
 * it compares the actual return address with that value: a match returns normally, an address
 * inside the routine loops back or throws JumpError, and any other address goes through
 * IndirectJump and TailJump. Calls to other guest functions are bracketed by PushActiveCall and
 * PopActiveCall, and pending resumes can re-enter a routine after a call site.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x020B4A58
        public static void FUN_020B4A58(RecompContext ctx)
        {
            // NoteEntry receives the routine's own address in decimal: 34294360 is 0x020B4A58.
            NoteEntry(34294360u);
            // Expected return address: LR with bit 0, the Thumb marker, cleared so the comparisons
            // at the end ignore the instruction-set bit.
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // Fetch cost for the whole body is charged up front: four instructions from 0x020B4A58
            // to 0x020B4A5E, then two from 0x020B4A60.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A40u, 4, true) + CPUTiming.FetchCycles(0x020B4A60u, 2, true);
            NoteBlock(ctx, 0x020B4A58u);
            // Scheduled events that are due run here, before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4A58u);
            // ldr r1, [DAT_020b4a64]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4A64u);
            // The literal-pool load becomes its constant; the cost of the read is still charged on
            // the line above.
            ctx.R1 = 0x0210B33Cu;
            // str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // movs r1, 0
            {
                // A flag-setting move of zero leaves N false and Z true; C and V keep their
                // earlier values.
                uint __res = 0u;
                ctx.N = (__res & 0x80000000u) != 0;
                ctx.Z = __res == 0;
                ctx.R1 = __res;
            }
            // str r1, [r0, 4]
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // str r1, [r0, 8]
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            // bx lr
            {
                uint __blxTarget = ctx.R14;
                // Jump cost depends on the target and on whether bit 0 selects Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(__blxTarget, (__blxTarget & 1u) != 0);
                if ((__blxTarget & 0xFFFFFFFEu) != (target & 0xFFFFFFFEu))
                {
                    if ((__blxTarget & 0xFFFFFFFEu) >= 0x020B4A5Au && (__blxTarget & 0xFFFFFFFEu) <= 0x020B4A67u) throw JumpError("FUN_020B4A58", 0x020B4A62u, __blxTarget);
                    uint __blxLR = ctx.R14; IndirectJump(ctx, __blxTarget); TailJump(ctx, __blxLR, target);
                }
            }
            // Bit 5 of CPSR, the T bit, is set from bit 0 of the return address so the caller
            // continues in the matching state; the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function at 0x020B4A68
        public static void FUN_020B4A68(RecompContext ctx)
        {
            // 34294376 is 0x020B4A68 in decimal.
            NoteEntry(34294376u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 0x020B4A7A, the point after the call below, skips the prologue
            // and call and goes straight to the epilogue, which then relies on R4 and the stack
            // already holding what the prologue stores.
            if (!HasPendingResume || !TakePendingResume(0x020B4A7Au))
            {
                // Charges fetch cost for the seven instructions from the push through the
                // conditional branch.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A60u, 7, true);
                NoteBlock(ctx, 0x020B4A68u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4A68u);
                // push {r4, lr}
                {
                    // The push stores R4 at SP-8 and LR at SP-4, then lowers SP by 8;
                    // SequentialSaving is subtracted for the two consecutive words.
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 8u;
                    Memory.Write32(__addr, ctx.R4);
                    Memory.Write32(__addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8u;
                }
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // ldr r0, [DAT_020b4a80]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4A80u);
                ctx.R0 = 0x0210B33Cu;
                // str r0, [r4]
                Memory.Write32(ctx.R4, ctx.R0);
                // ldr r0, [r4, 4]
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                // cmp r0, 0
                {
                    uint __and = ctx.R0;
                    uint __imm = 0u;
                    uint __res = __and - __imm;
                    ctx.N = (__res & 0x80000000u) != 0;
                    ctx.Z = __res == 0;
                    ctx.C = __and >= __imm;
                    ctx.V = (((__and ^ __imm) & (__and ^ __res)) & 0x80000000u) != 0;
                }
                // If the word is zero, only the branch cost is charged and the call is skipped.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A7Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A60u, 2, true);
                    // bl FUN_02026CE8
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                    // The return address is the post-call point 0x020B4A7A with bit 0 set, so the
                    // callee's return keeps Thumb state.
                    ctx.R14 = 0x020B4A7Bu;
                    PushActiveCall(0x020B4A7Au);
                    FUN_02026CE8(ctx);
                    PopActiveCall();
                    // While unwinding, if this frame cannot resume at the post-call point, the
                    // routine leaves at once without popping R4 or the return address and without
                    // updating CPSR.
                    if (IsUnwinding && !TryResumeAt(0x020B4A7Au)) { return; }
                }
            }
            uint __blxTarget;
            // The loop lets a return that lands back on 0x020B4A7A rerun the epilogue through
            // continue; every other outcome reaches break after one pass.
            while (true)
            {
                // One extra cycle plus the fetch of the two epilogue instructions.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4A60u, 2, true);
                // adds r0, r4, 0
                {
                    // Adding zero cannot carry or overflow, so C and V come out false and N and Z
                    // follow the pointer. For example, R4 = 0x02100000 gives N false and Z false,
                    // and R0 returns that same pointer.
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = (__r & 0x80000000u) != 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __a;
                    ctx.V = (((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0;
                }
                ctx.R0 = ctx.R4 + 0u;
                // pop {r4, pc}
                {
                    // The pop reads R4 back from [SP] and the return address from [SP+4], then
                    // raises SP by 8, which undoes the push.
                    uint __sp = ctx.R13;
                    uint __pcFetch = __sp;
                    ctx.R4 = Memory.Read32(__pcFetch);
                    uint __popPC = Memory.Read32(__pcFetch + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__pcFetch, 2, false);
                    ctx.R13 = __sp + 8u;
                    // bx lr
                    {
                        __blxTarget = __popPC;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__blxTarget, (__blxTarget & 1u) != 0);
                        if ((__blxTarget & 0xFFFFFFFEu) != (target & 0xFFFFFFFEu))
                        {
                            // For example, a popped 0x020B4A7B masks to 0x020B4A7A and runs the
                            // epilogue again.
                            if ((__blxTarget & 0xFFFFFFFEu) == 0x020B4A7Au) continue;
                            // Any other address inside 0x020B4A6A–0x020B4A83 counts as a jump into
                            // the middle of the routine and raises JumpError tagged with the pop's
                            // address.
                            if ((__blxTarget & 0xFFFFFFFEu) >= 0x020B4A6Au && (__blxTarget & 0xFFFFFFFEu) <= 0x020B4A83u) throw JumpError("FUN_020B4A68", 0x020B4A7Cu, __blxTarget);
                            // Addresses outside the routine are dispatched through IndirectJump,
                            // and TailJump then receives the LR captured before dispatch together
                            // with the expected return.
                            uint __blxLR = ctx.R14; IndirectJump(ctx, __blxTarget); TailJump(ctx, __blxLR, target);
                        }
                    }
                }
                break;
            }
            // The T bit comes from the popped address, not from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__blxTarget & 1u) << 5), 0xFF);
        }

        // Function at 0x020B4A84
        public static void FUN_020B4A84(RecompContext ctx)
        {
            NoteEntry(34294404u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // resumePoint 0 runs from the top, 1 resumes after the first call at 0x020B4A96, and 2
            // resumes after the second call at 0x020B4A9C.
            int resumePoint = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020B4A96u)) resumePoint = 1;
                else if (TakePendingResume(0x020B4A9Cu)) resumePoint = 2;
            }
            if (resumePoint == 0)
            {
                // Charges fetch cost for the seven instructions from the push through the
                // conditional branch.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A80u, 7, true);
                NoteBlock(ctx, 0x020B4A84u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4A84u);
                // push {r4, lr}
                {
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 8u;
                    Memory.Write32(__addr, ctx.R4);
                    Memory.Write32(__addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8u;
                }
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // ldr r0, [DAT_020b4aa0]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4AA0u);
                ctx.R0 = 0x0210B33Cu;
                // str r0, [r4]
                Memory.Write32(ctx.R4, ctx.R0);
                // ldr r0, [r4, 4]
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                // cmp r0, 0
                {
                    uint __and = ctx.R0;
                    uint __imm = 0u;
                    uint __res = __and - __imm;
                    ctx.N = (__res & 0x80000000u) != 0;
                    ctx.Z = __res == 0;
                    ctx.C = __and >= __imm;
                    ctx.V = (((__and ^ __imm) & (__and ^ __res)) & 0x80000000u) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A96u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A80u, 2, true);
                    // bl FUN_02026CE8
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                    ctx.R14 = 0x020B4A97u;
                    PushActiveCall(0x020B4A96u);
                    FUN_02026CE8(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B4A96u)) { return; }
                }
            }
            uint __blxTarget;
            while (true)
            {
                // With resumePoint 2, FUN_0205799C has already returned, so only the epilogue
                // remains.
                if (resumePoint != 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A80u, 3, true);
                    // adds r0, r4, 0
                    {
                        uint __and = ctx.R4;
                        uint __imm = 0u;
                        uint __res = __and + __imm;
                        ctx.N = (__res & 0x80000000u) != 0;
                        ctx.Z = __res == 0;
                        ctx.C = __res < __and;
                        ctx.V = (((__and ^ __res) & (__imm ^ __res)) & 0x80000000u) != 0;
                    }
                    // FUN_0205799C receives the block pointer in R0.
                    ctx.R0 = ctx.R4 + 0u;
                    // bl FUN_0205799C
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                    ctx.R14 = 0x020B4A9Du;
                    PushActiveCall(0x020B4A9Cu);
                    FUN_0205799C(ctx);
                    PopActiveCall();
                    // An unwinding return that cannot resume at 0x020B4A9C leaves the routine with
                    // the pushed words still on the stack.
                    if (IsUnwinding && !TryResumeAt(0x020B4A9Cu)) { return; }
                }
                // The flag is cleared, so any later pass through the loop runs FUN_0205799C again.
                resumePoint = 0;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4A80u, 2, true);
                // adds r0, r4, 0
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = (__r & 0x80000000u) != 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __a;
                    ctx.V = (((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0;
                }
                ctx.R0 = ctx.R4 + 0u;
                // pop {r4, pc}
                {
                    uint __sp = ctx.R13;
                    uint __pcFetch = __sp;
                    ctx.R4 = Memory.Read32(__pcFetch);
                    uint __popPC = Memory.Read32(__pcFetch + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__pcFetch, 2, false);
                    ctx.R13 = __sp + 8u;
                    // bx lr
                    {
                        __blxTarget = __popPC;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__blxTarget, (__blxTarget & 1u) != 0);
                        if ((__blxTarget & 0xFFFFFFFEu) != (target & 0xFFFFFFFEu))
                        {
                            // A return to 0x020B4A96, the point after the first call, loops and
                            // repeats the FUN_0205799C call and the epilogue.
                            if ((__blxTarget & 0xFFFFFFFEu) == 0x020B4A96u) continue;
                            // Other addresses in 0x020B4A86–0x020B4AA3 raise JumpError.
                            if ((__blxTarget & 0xFFFFFFFEu) >= 0x020B4A86u && (__blxTarget & 0xFFFFFFFEu) <= 0x020B4AA3u) throw JumpError("FUN_020B4A84", 0x020B4A9Eu, __blxTarget);
                            uint __blxLR = ctx.R14; IndirectJump(ctx, __blxTarget); TailJump(ctx, __blxLR, target);
                        }
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__blxTarget & 1u) << 5), 0xFF);
        }

        // Function at 0x020B4AA4
        public static void FUN_020B4AA4(RecompContext ctx)
        {
            NoteEntry(34294436u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 0x020B4AB6 skips everything up to the epilogue.
            if (!HasPendingResume || !TakePendingResume(0x020B4AB6u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4AA0u, 7, true);
                NoteBlock(ctx, 0x020B4AA4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4AA4u);
                // push {r4, lr}
                {
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 8u;
                    Memory.Write32(__addr, ctx.R4);
                    Memory.Write32(__addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8u;
                }
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // ldr r0, [DAT_020b4abc]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4ABCu);
                // The same fixed word is stored at offset 0 as in the routines above.
                ctx.R0 = 0x0210B33Cu;
                // str r0, [r4]
                Memory.Write32(ctx.R4, ctx.R0);
                // ldr r0, [r4, 4]
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                // cmp r0, 0
                {
                    uint __and = ctx.R0;
                    uint __imm = 0u;
                    uint __res = __and - __imm;
                    ctx.N = (__res & 0x80000000u) != 0;
                    ctx.Z = __res == 0;
                    ctx.C = __and >= __imm;
                    ctx.V = (((__and ^ __imm) & (__and ^ __res)) & 0x80000000u) != 0;
                }
                // A zero second word skips the call; otherwise FUN_02026CE8 receives that word in
                // R0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4AB6u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4AA0u, 2, true);
                    // bl FUN_02026CE8
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                    ctx.R14 = 0x020B4AB7u;
                    PushActiveCall(0x020B4AB6u);
                    FUN_02026CE8(ctx);
                    PopActiveCall();
                    // An unwinding return that cannot resume at 0x020B4AB6 leaves without
                    // restoring R4 or SP.
                    if (IsUnwinding && !TryResumeAt(0x020B4AB6u)) { return; }
                }
            }
            uint __blxTarget;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4AA0u, 2, true);
                // adds r0, r4, 0
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = (__r & 0x80000000u) != 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __a;
                    ctx.V = (((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0;
                }
                ctx.R0 = ctx.R4 + 0u;
                // pop {r4, pc}
                {
                    uint __sp = ctx.R13;
                    uint __pcFetch = __sp;
                    ctx.R4 = Memory.Read32(__pcFetch);
                    uint __popPC = Memory.Read32(__pcFetch + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__pcFetch, 2, false);
                    ctx.R13 = __sp + 8u;
                    // bx lr
                    {
                        __blxTarget = __popPC;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__blxTarget, (__blxTarget & 1u) != 0);
                        if ((__blxTarget & 0xFFFFFFFEu) != (target & 0xFFFFFFFEu))
                        {
                            // A return landing on 0x020B4AB6 reruns the epilogue; other addresses
                            // in 0x020B4AA6–0x020B4ABF raise JumpError.
                            if ((__blxTarget & 0xFFFFFFFEu) == 0x020B4AB6u) continue;
                            if ((__blxTarget & 0xFFFFFFFEu) >= 0x020B4AA6u && (__blxTarget & 0xFFFFFFFEu) <= 0x020B4ABFu) throw JumpError("FUN_020B4AA4", 0x020B4AB8u, __blxTarget);
                            uint __blxLR = ctx.R14; IndirectJump(ctx, __blxTarget); TailJump(ctx, __blxLR, target);
                        }
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__blxTarget & 1u) << 5), 0xFF);
        }

        // Function at 0x020B4AC0
        public static void FUN_020B4AC0(RecompContext ctx)
        {
            NoteEntry(34294464u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            int resumePoint = 0;
            if (HasPendingResume)
            {
                // Resume point 1 is the loop head at 0x020B4AD0, not a call site, so a resume
                // there reruns the strided loop with the current R0, R1 and R3.
                if (TakePendingResume(0x020B4AD0u)) resumePoint = 1;
                else if (TakePendingResume(0x020B4AE6u)) resumePoint = 2;
            }
            if (resumePoint == 0)
            {
                // Charges fetch cost for the eight instructions before the loop.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4AC0u, 8, true);
                NoteBlock(ctx, 0x020B4AC0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4AC0u);
                // push {r4, lr}
                {
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 8u;
                    Memory.Write32(__addr, ctx.R4);
                    Memory.Write32(__addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8u;
                }
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // movs r0, 0xF9
                ctx.R0 = 249u;
                // lsls r0, r0, 2
                {
                    uint __res = ctx.R0 << 2;
                    ctx.R0 = __res;
                }
                // mov r3, r4
                ctx.R3 = ctx.R4;
                // add r1, r4, r0
                {
                    uint __a = ctx.R4;
                    uint __b = ctx.R0;
                    // R1 = R4 + 996 is the limit the loop pointer is compared against.
                    ctx.R1 = __a + __b;
                }
                // ldr r0, [DAT_020b4aec]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4AECu);
                // The mask 0xFFFFFBFF clears only bit 10.
                ctx.R0 = 0xFFFFFBFFu;
                // adds r3, 0xE4
                ctx.R3 = ctx.R3 + 228u;
            }
            uint __blxTarget;
            while (true)
            {
                if (resumePoint != 2)
                {
                    // The body runs at least once. R3 goes 228, 292, … 932 above R4, so the words
                    // at offsets 288, 352, … 992 are cleared. After the twelfth step R3 equals R4
                    // + 996, and the loop ends.
                    while (true)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4AC0u, 6, true);
                        // Each pass counts as its own block at 0x020B4AD0, so due events can run
                        // partway through the loop.
                        NoteBlock(ctx, 0x020B4AD0u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4AD0u);
                        // ldr r2, [r3, 0x3C]; ands r2, r0; str r2, [r3, 0x3C]
                        ctx.R2 = Loads.Word(ctx.R3 + 60u);
                        // Only bit 10 is cleared; for example, 0x00000C01 becomes 0x00000801.
                        ctx.R2 = ctx.R2 & ctx.R0;
                        Memory.Write32(ctx.R3 + 60u, ctx.R2);
                        // adds r3, 0x40
                        ctx.R3 = ctx.R3 + 64u;
                        // cmp r3, r1
                        {
                            uint __a = ctx.R3;
                            uint __b = ctx.R1;
                            ctx.C = __a >= __b;
                        }
                        // C is set when R3 >= R1 as unsigned values; this compare updates no other
                        // flag.
                        if (ctx.C) break;
                        // Each repeat also pays the cost of the backward branch.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4AD0u, true);
                    }
                    // Fetch cost for the two instructions before 0x020B4AE0 and the three from
                    // 0x020B4AE0 onward.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4AC0u, 2, true) + CPUTiming.FetchCycles(0x020B4AE0u, 3, true);
                    // ldr r2, [DAT_020b4af0]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4AF0u);
                    ctx.R2 = 1188u;
                    // adds r0, r4, 0
                    {
                        // Only C and V are set here; the movs that follows sets N and Z.
                        uint __a = ctx.R4;
                        uint __b = 0u;
                        uint __r = (uint)(__a + __b);
                        ctx.C = __r < __a;
                        ctx.V = (((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0;
                        ctx.R0 = __r;
                    }
                    // movs r1, 0
                    {
                        uint __res = 0u;
                        ctx.N = (__res & 0x80000000u) != 0;
                        ctx.Z = __res == 0;
                        ctx.R1 = __res;
                    }
                    // This call is charged a fixed 2 cycles instead of a JumpCycles cost.
                    Scheduler.Cycles += 2;
                    // bl FUN_01FF98E8
                    ctx.R14 = 0x020B4AE7u;
                    PushActiveCall(0x020B4AE6u);
                    FUN_01FF98E8(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B4AE6u)) { return; }
                }
                // Clearing the resume point means a loop back through continue runs the strided
                // loop and the call again.
                resumePoint = 0;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4AE0u, 2, true);
                // adds r0, r4, 0
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = (__r & 0x80000000u) != 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __a;
                    ctx.V = (((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0;
                }
                ctx.R0 = ctx.R4 + 0u;
                // pop {r4, pc}
                {
                    uint __sp = ctx.R13;
                    uint __pcFetch = __sp;
                    ctx.R4 = Memory.Read32(__pcFetch);
                    uint __popPC = Memory.Read32(__pcFetch + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__pcFetch, 2, false);
                    ctx.R13 = __sp + 8u;
                    // bx lr
                    {
                        __blxTarget = __popPC;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__blxTarget, (__blxTarget & 1u) != 0);
                        if ((__blxTarget & 0xFFFFFFFEu) != (target & 0xFFFFFFFEu))
                        {
                            // A return landing on the loop head 0x020B4AD0 repeats the strided
                            // loop, the call and the epilogue.
                            if ((__blxTarget & 0xFFFFFFFEu) == 0x020B4AD0u) continue;
                            // Other addresses in 0x020B4AC2–0x020B4AF3 raise JumpError.
                            if ((__blxTarget & 0xFFFFFFFEu) >= 0x020B4AC2u && (__blxTarget & 0xFFFFFFFEu) <= 0x020B4AF3u) throw JumpError("FUN_020B4AC0", 0x020B4AE8u, __blxTarget);
                            uint __blxLR = ctx.R14; IndirectJump(ctx, __blxTarget); TailJump(ctx, __blxLR, target);
                        }
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__blxTarget & 1u) << 5), 0xFF);
        }

        // Function at 0x020B4AF4
        public static void FUN_020B4AF4(RecompContext ctx)
        {
            // 34294516 is 0x020B4AF4 in decimal.
            NoteEntry(34294516u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // Fetch cost for six instructions before 0x020B4B00 and four from there through the
            // return.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4AE0u, 6, true) + CPUTiming.FetchCycles(0x020B4B00u, 4, true);
            NoteBlock(ctx, 0x020B4AF4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4AF4u);
            // ldr r1, [DAT_020b4b08]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4B08u);
            // The word stored at offset 0 here differs from the one stored by the other routines.
            ctx.R1 = 0x0210B34Cu;
            // movs r2, 0
            {
                uint __res = 0u;
                ctx.N = (__res & 0x80000000u) != 0;
                ctx.Z = __res == 0;
                ctx.R2 = __res;
            }
            // str r2, [r0, 4]
            Memory.Write32(ctx.R0 + 4u, ctx.R2);
            // str r2, [r0, 0xC]
            Memory.Write32(ctx.R0 + 12u, ctx.R2);
            // str r2, [r0, 8]
            Memory.Write32(ctx.R0 + 8u, ctx.R2);
            // str r2, [r0, 0x14]
            Memory.Write32(ctx.R0 + 20u, ctx.R2);
            // str r2, [r0, 0x10]
            Memory.Write32(ctx.R0 + 16u, ctx.R2);
            // str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // str r2, [r0, 0x18]
            Memory.Write32(ctx.R0 + 24u, ctx.R2);
            // bx lr
            {
                uint __blxTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__blxTarget, (__blxTarget & 1u) != 0);
                if ((__blxTarget & 0xFFFFFFFEu) != (target & 0xFFFFFFFEu))
                {
                    if ((__blxTarget & 0xFFFFFFFEu) >= 0x020B4AF6u && (__blxTarget & 0xFFFFFFFEu) <= 0x020B4B0Bu) throw JumpError("FUN_020B4AF4", 0x020B4B06u, __blxTarget);
                    uint __blxLR = ctx.R14; IndirectJump(ctx, __blxTarget); TailJump(ctx, __blxLR, target);
                }
            }
            // CPSR bit 5 follows bit 0 of LR, which is left unchanged throughout this routine.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
