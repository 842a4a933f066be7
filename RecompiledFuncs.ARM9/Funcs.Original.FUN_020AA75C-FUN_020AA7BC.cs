/*
 * Four Thumb routines run on an emulated ARM9. Each keeps CPU state in ctx, adds cycles to the
 * shared scheduler, and handles events when Cycles reaches NextEvent. Each then pushes registers
 * to the emulated stack and pops them to return. FUN_020AA7BC calls FUN_020AA75C on the pointer in
 * R0 plus 0x58, and calls FUN_020A414C as FUN_020AA774 does. FUN_020AA7A8 calls a function found
 * through the word at R0. After every call a frame that is unwinding either resumes at the label
 * after the call or returns at once. Each final pop returns, reruns a known label, throws
 * JumpError or tail-jumps.
 */
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    using ARM9 = global::NTRModern.ARM9;

    public static partial class Funcs
    {
        public static partial class Original
        {

            /// <summary>
            /// Takes a pointer in R0 and, on a normal return, gives it back in R0. If the word at
            /// R0+8 is nonzero, it first calls FUN_020A8C00 with R0 = the word at R0+0 and R1 =
            /// that count times 16. For example, 3 at R0+8 gives R1 = 0x30. R4 is saved on the
            /// emulated stack because it carries the pointer across the call.
            /// </summary>
            public static void FUN_020AA75C(RecompContext ctx)
            {
                // Runs before the resume check, so entry is reported both on a fresh call and on a
                // resumed one.
                global::LibRecomp.ARM9.Recomp.NoteEntry(0x020AA75C);
                // Return address with the Thumb bit cleared, taken before anything changes R14.
                // The final pop compares its target with this to tell a plain return from a jump
                // elsewhere.
                uint _lr = ctx.R14 & ~1u;
                // On a resumed run where TakePendingResume(0x020AA76E) succeeds, the whole body is
                // skipped and control goes straight to the epilogue loop. 0x020AA76E is the point
                // just after the call to FUN_020A8C00. R4 and R13 must then already hold this
                // frame's values. Otherwise the body runs normally.
                if (!global::LibRecomp.ARM9.Recomp.HasPendingResume || !global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA76E))
                {
                    // Fetch cost of the first block, split by 32-byte-aligned line. 0x020AA75C and
                    // 0x020AA75E lie in the line at 0x020AA740. The next three instructions,
                    // through the beq at 0x020AA764, lie in the line at 0x020AA760.
                    ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA740, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA760, 3, true);
                    global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AA75C);
                    // Events are checked only at block entry, after the block's fetch cycles are
                    // added. A due event is therefore handled before any register or memory is
                    // changed here.
                    if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
                    {
                        global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AA75C);
                    }
                    // push {r4, lr}
                    uint sp30 = ctx.R13;
                    // Two words: R4 at the lower address and R14 above it. This is the layout the
                    // pop at the end reads back.
                    uint spnew30 = sp30 - 0x8;
                    ARM9.Memory.Write32(spnew30, ctx.R4);
                    ARM9.Memory.Write32(spnew30 + 0x4, ctx.R14);
                    // A sequential-access allowance for the two stores is taken back off the cycle
                    // count. R13 is lowered only after both words are written.
                    ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(spnew30, 2, true);
                    ctx.R13 = sp30 - 0x8;
                    // mov r4, r0
                    ctx.R4 = ctx.R0;
                    // ldr r1, [r4, #0x8]
                    ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x8);
                    // cmp r1, #0
                    var tmp28 = ctx.R1;
                    var tmp29 = 0x0u;
                    var tmp30 = tmp28 - tmp29;
                    // The compare with zero writes only Z and V. Z is set exactly when the word at
                    // R4+8 is 0. V is always false because the value subtracted is 0, so tmp28 ^
                    // tmp30 is 0.
                    ctx.Z = tmp30 == 0;
                    ctx.V = (int)((tmp28 ^ tmp29) & (tmp28 ^ tmp30)) < 0;
                    // beq LAB_020aa76e
                    if (ctx.Z)
                    {
                        // Zero count: there is no call. Only the branch cost is added, and control
                        // falls through to the epilogue that returns R4.
                        ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AA76E, true);
                    }
                    else
                    {
                        // Nonzero count: fetch cost of four halfwords, the ldr, the lsl and the
                        // two halfwords of the bl.
                        ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA760, 4, true);
                        // ldr r0, [r4, #0x0]
                        ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R4);
                        // lsl r1, r1, #0x4
                        {
                            var tmpLSL0 = 0x4;
                            var tmpValueLSL0 = ctx.R1;
                            var resultLSL0 = (tmpValueLSL0) << (int)tmpLSL0;
                            ctx.N = ((int)resultLSL0) < 0;
                            ctx.Z = resultLSL0 == 0;
                            // Carry is the last bit shifted out, which is bit 28 of the original
                            // value. Example: R1 = 0x10000003 gives R1 = 0x30 and C = 1, while R1
                            // = 3 gives 0x30 and C = 0. Counts of 0x10000000 and above lose their
                            // upper bits.
                            ctx.C = ((int)tmpValueLSL0 & (0x1u << (int)(32 - tmpLSL0))) != 0;
                            ctx.R1 = resultLSL0;
                        }
                        // bl FUN_020a8c00
                        ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8C00, true);
                        // Return address 0x020AA76E with bit 0 set, so the callee returns in Thumb
                        // state. The same address without the bit is pushed as the active call
                        // site and used for the resume check.
                        ctx.R14 = 0x020AA76F;
                        global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA76E);
                        FUN_020A8C00(ctx);
                        global::LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If the callee started an unwind and this frame can't resume at the
                        // call's return point, this returns at once. The epilogue doesn't run, and
                        // the two pushed words stay below R13.
                        if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA76E))
                        {
                            return;
                        }
                    }
                }
                // Set by the pop and read after the loop to choose the Thumb bit.
                uint sptarget31;
                // The loop lets a popped target of 0x020AA76E rerun the epilogue (mov r0,r4 and
                // pop) in place, since that address is the epilogue's own start.
                while (true)
                {
                    ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA760, 2, true);
                    // mov r0, r4
                    {
                        var tmpValueADD1 = ctx.R4;
                        var tmpADD1 = 0x0u;
                        var resultADD1 = tmpValueADD1 + tmpADD1;
                        // The mov r0,r4 sets flags through an add of 0. N and Z follow R4. C and V
                        // always come out false because the result equals the input and the added
                        // value is 0.
                        ctx.N = ((int)resultADD1) < 0;
                        ctx.Z = resultADD1 == 0;
                        ctx.C = resultADD1 < tmpValueADD1;
                        ctx.V = ((int)((tmpValueADD1 ^ resultADD1) & (tmpADD1 ^ resultADD1))) < 0;
                        ctx.R0 = resultADD1;
                    }
                    // pop {r4, pc}
                    uint sp31 = ctx.R13;
                    uint sptmp31 = sp31;
                    // Reads R4 and the return target back from the two words the prologue wrote.
                    // The stack pointer then moves up 8 bytes.
                    ctx.R4 = ARM9.Memory.Read32(sptmp31);
                    sptarget31 = ARM9.Memory.Read32(sptmp31 + 0x4);
                    ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(sptmp31, 2, false);
                    ctx.R13 = sp31 + 0x8;
                    ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(sptarget31, (sptarget31 & 0x1) != 0);
                    // A target equal to the entry return address is a plain return. Any other
                    // target is checked below.
                    if ((sptarget31 & ~1u) != _lr)
                    {
                        if ((sptarget31 & ~1u) == 0x020AA76E)
                        {
                            continue;
                        }
                        // Any other target inside this function's body has no label here. It is
                        // reported through the exception JumpError builds instead of being
                        // followed.
                        if ((sptarget31 & ~1u) >= 0x020AA75E && (sptarget31 & ~1u) <= 0x020AA770)
                        {
                            throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_020AA75C", 0x020AA770, sptarget31);
                        }
                        // tail call
                        var _tlr31 = ctx.R14;
                        global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, sptarget31);
                        global::LibRecomp.ARM9.Recomp.TailJump(ctx, _tlr31, _lr);
                    }
                    break;
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and
                // keeps every other bit. 0xFFFFFFDF clears bit 5 before the OR.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(sptarget31 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Takes a pointer in R0 and builds a two-word buffer on the stack holding 0x01000001
            /// and 0. It calls FUN_020A4678 with R0 = pointer+0x20, R1 = 0 and R2 = the buffer,
            /// then FUN_020A414C on the buffer. Last it calls FUN_020A4174 with R0 = pointer+0x18
            /// and R1 = 0x021A75F8. R0 on return is whatever FUN_020A4174 left there.
            /// </summary>
            public static void FUN_020AA774(RecompContext ctx)
            {
                global::LibRecomp.ARM9.Recomp.NoteEntry(0x020AA774);
                uint _lr = ctx.R14 & ~1u;
                // Each resume address is the return point of one of the three calls below. On a
                // match the prologue is skipped, so R4, R5 and R13 must already hold this frame's
                // values.
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA78C)) goto L_020AA78C;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA792)) goto L_020AA792;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA79C)) goto L_020AA79C;
                }
                // Fetch cost of 12 halfwords, from 0x020AA774 through the bl. Six lie in the line
                // at 0x020AA760 and six in the line at 0x020AA780.
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA760, 6, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA780, 6, true);
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AA774);
                if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
                {
                    global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AA774);
                }
                // push {r1, r2, r3, r4, r5, lr}
                uint sp33 = ctx.R13;
                // Six words, 0x18 bytes. The R1 and R2 slots at sp and sp+4 are overwritten below
                // as the call buffer. The final pop therefore loads the buffer's contents into R1
                // and R2, not the caller's values.
                uint spnew33 = sp33 - 0x18;
                ARM9.Memory.Write32(spnew33, ctx.R1);
                ARM9.Memory.Write32(spnew33 + 0x4, ctx.R2);
                ARM9.Memory.Write32(spnew33 + 0x8, ctx.R3);
                ARM9.Memory.Write32(spnew33 + 0xC, ctx.R4);
                ARM9.Memory.Write32(spnew33 + 0x10, ctx.R5);
                ARM9.Memory.Write32(spnew33 + 0x14, ctx.R14);
                ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(spnew33, 6, true);
                ctx.R13 = sp33 - 0x18;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // ldr r0, [DAT_020aa7a0]
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020AA7A0);
                ctx.R0 = 0x01000001u;
                // str r0, [sp, #0x0]
                ctx.R5 = ctx.R13;
                ARM9.Memory.Write32(ctx.R13, ctx.R0);
                // mov r0, r4
                ctx.R0 = ctx.R4;
                // mov r1, #0x0
                ctx.R1 = 0x0u;
                // add r0, #0x20
                ctx.R0 = ctx.R0 + 0x20u;
                // mov r2, sp
                {
                    var tmpValueADD44 = ctx.R5;
                    var tmpADD44 = 0x0u;
                    var resultADD44 = tmpValueADD44 + tmpADD44;
                    ctx.N = ((int)resultADD44) < 0;
                    ctx.Z = resultADD44 == 0;
                    ctx.C = resultADD44 < tmpValueADD44;
                    ctx.V = ((int)((tmpValueADD44 ^ resultADD44) & (tmpADD44 ^ resultADD44))) < 0;
                    ctx.R2 = resultADD44;
                }
                // str r1, [sp, #0x4]
                ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R1);
                // bl FUN_020a4678
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4678, true);
                ctx.R14 = 0x020AA78D;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA78C);
                FUN_020A4678(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                // An unwind that can't resume here returns with the 0x18-byte frame still pushed.
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA78C))
                {
                    return;
                }
            // Resume point after FUN_020A4678. From here on R5 must hold the buffer address.
            L_020AA78C:
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA780, 3, true);
                // mov r0, r5
                {
                    var tmpValueADD108 = ctx.R5;
                    var tmpADD108 = 0x0u;
                    var resultADD108 = tmpValueADD108 + tmpADD108;
                    ctx.N = ((int)resultADD108) < 0;
                    ctx.Z = resultADD108 == 0;
                    ctx.C = resultADD108 < tmpValueADD108;
                    ctx.V = ((int)((tmpValueADD108 ^ resultADD108) & (tmpADD108 ^ resultADD108))) < 0;
                    ctx.R0 = resultADD108;
                }
                // bl FUN_020a414c
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020AA793;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA792);
                FUN_020A414C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA792))
                {
                    return;
                }
            // Resume point after FUN_020A414C. R4 is advanced by 0x18 in place, which is safe
            // because the pop restores the caller's R4 before return.
            L_020AA792:
                // add r4, #0x18
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA780, 5, true);
                ctx.R4 = ctx.R4 + 0x18;
                // ldr r1, [DAT_020aa7a4]
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020AA7A4);
                // Literal at 0x020AA7A4, charged as a read and used as a constant like the one
                // above.
                ctx.R1 = 0x021A75F8u;
                // mov r0, r4
                {
                    var tmpValueADD47 = ctx.R4;
                    var tmpADD47 = 0x0u;
                    var resultADD47 = tmpValueADD47 + tmpADD47;
                    ctx.N = ((int)resultADD47) < 0;
                    ctx.Z = resultADD47 == 0;
                    ctx.C = resultADD47 < tmpValueADD47;
                    ctx.V = ((int)((tmpValueADD47 ^ resultADD47) & (tmpADD47 ^ resultADD47))) < 0;
                    ctx.R0 = resultADD47;
                }
                // bl FUN_020a4174
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4174, true);
                ctx.R14 = 0x020AA79D;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA79C);
                FUN_020A4174(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA79C))
                {
                    return;
                }
            L_020AA79C:
                // pop {r1, r2, r3, r4, r5, pc}
                ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA780, 1, true);
                uint sp45 = ctx.R13;
                uint sptmp45 = sp45;
                ctx.R1 = ARM9.Memory.Read32(sptmp45);
                ctx.R2 = ARM9.Memory.Read32(sptmp45 + 0x4);
                ctx.R3 = ARM9.Memory.Read32(sptmp45 + 0x8);
                ctx.R4 = ARM9.Memory.Read32(sptmp45 + 0xC);
                ctx.R5 = ARM9.Memory.Read32(sptmp45 + 0x10);
                // Restores R1 to R5 from the six slots and takes the return target from the top
                // slot. The pop then frees 0x18 bytes.
                uint sptarget45 = ARM9.Memory.Read32(sptmp45 + 0x14);
                ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(sptmp45, 6, false);
                ctx.R13 = sp45 + 0x18;
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(sptarget45, (sptarget45 & 0x1) != 0);
                // No label in this function is a valid pop target. Any target from 0x020AA776 to
                // 0x020AA7A6 that isn't the caller's return address throws.
                if ((sptarget45 & ~1u) != _lr)
                {
                    if ((sptarget45 & ~1u) >= 0x020AA776 && (sptarget45 & ~1u) <= 0x020AA7A6)
                    {
                        throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_020AA774", 0x020AA79C, sptarget45);
                    }
                    // tail call
                    var _tlr45 = ctx.R14;
                    global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, sptarget45);
                    global::LibRecomp.ARM9.Recomp.TailJump(ctx, _tlr45, _lr);
                }
                // The Thumb bit comes from the target, as at the end of FUN_020AA75C.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(sptarget45 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Takes a pointer in R0. It calls the function whose address is the first word of the
            /// table pointed to by the word at R0, with R0 still holding the pointer. It then calls
            /// FUN_020A8C00 with R0 = the pointer and R1 = 0x68. R4 carries the pointer across the
            /// indirect call.
            /// </summary>
            public static void FUN_020AA7A8(RecompContext ctx)
            {
                global::LibRecomp.ARM9.Recomp.NoteEntry(0x020AA7A8);
                uint _lr = ctx.R14 & ~1u;
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Two resume points: one after the indirect call and one after FUN_020A8C00.
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7B2)) goto L_020AA7B2;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7BA)) goto L_020AA7BA;
                }
                // Five halfwords in the line at 0x020AA7A0: the push, both loads, the add and the
                // blx.
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7A0, 5, true);
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AA7A8);
                if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
                {
                    global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AA7A8);
                }
                // push {r4, lr}
                uint sp48 = ctx.R13;
                uint spnew48 = sp48 - 0x8;
                ARM9.Memory.Write32(spnew48, ctx.R4);
                ARM9.Memory.Write32(spnew48 + 0x4, ctx.R14);
                ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(spnew48, 2, true);
                ctx.R13 = sp48 - 0x8;
                // ldr r1, [r0, #0x0]
                ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R0);
                // add r4, r0, #0x0
                {
                    var tmpValueADD50 = ctx.R0;
                    var tmpADD50 = 0x0u;
                    var resultADD50 = tmpValueADD50 + tmpADD50;
                    ctx.N = ((int)resultADD50) < 0;
                    ctx.Z = resultADD50 == 0;
                    ctx.C = resultADD50 < tmpValueADD50;
                    ctx.V = ((int)((tmpValueADD50 ^ resultADD50) & (tmpADD50 ^ resultADD50))) < 0;
                    ctx.R4 = resultADD50;
                }
                // ldr r1, [r1, #0x0]
                ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R1);
                // blx r1
                uint tmp52 = ctx.R1;
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(tmp52, (tmp52 & 0x1) != 0);
                ctx.R14 = 0x020AA7B3;
                // The target is resolved at run time through LookupFunc. Unlike the direct calls,
                // no active call site is pushed around it, but a resume at 0x020AA7B2 is still
                // accepted.
                global::LibRecomp.ARM9.Recomp.LookupFunc(tmp52)(ctx);
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7B2))
                {
                    return;
                }
            // Reached after the indirect call, on resume, or from the epilogue when a pop targets
            // 0x020AA7B2.
            L_020AA7B2:
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7A0, 4, true);
                // add r0, r4, #0x0
                {
                    var tmpValueADD53 = ctx.R4;
                    var tmpADD53 = 0x0u;
                    var resultADD53 = tmpValueADD53 + tmpADD53;
                    // Only C and V are written here, and both are false for an add of 0. N and Z
                    // are then set by the mov below from 0x68, giving N = 0 and Z = 0.
                    ctx.C = resultADD53 < tmpValueADD53;
                    ctx.V = ((int)((tmpValueADD53 ^ resultADD53) & (tmpADD53 ^ resultADD53))) < 0;
                    ctx.R0 = resultADD53;
                }
                // mov r1, #0x68
                {
                    var tmpMOV54 = 0x68u;
                    ctx.N = ((int)tmpMOV54) < 0;
                    ctx.Z = tmpMOV54 == 0;
                    ctx.R1 = tmpMOV54;
                }
                // bl FUN_020a8c00
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8C00, true);
                ctx.R14 = 0x020AA7BB;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7BA);
                FUN_020A8C00(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7BA))
                {
                    return;
                }
            // Resume point after FUN_020A8C00. R0 holds that call's result, which this function
            // returns unchanged.
            L_020AA7BA:
                // pop {r4, pc}
                ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7A0, 1, true);
                uint sp55 = ctx.R13;
                uint sptmp55 = sp55;
                ctx.R4 = ARM9.Memory.Read32(sptmp55);
                uint sptarget55 = ARM9.Memory.Read32(sptmp55 + 0x4);
                ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(sptmp55, 2, false);
                ctx.R13 = sp55 + 0x8;
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(sptarget55, (sptarget55 & 0x1) != 0);
                if ((sptarget55 & ~1u) != _lr)
                {
                    // A pop target of 0x020AA7B2 reruns the FUN_020A8C00 call and the pop, with
                    // the stack already 8 bytes higher.
                    if ((sptarget55 & ~1u) == 0x020AA7B2)
                    {
                        goto L_020AA7B2;
                    }
                    // Any other target from 0x020AA7AA to 0x020AA7BA has no label and throws.
                    if ((sptarget55 & ~1u) >= 0x020AA7AA && (sptarget55 & ~1u) <= 0x020AA7BA)
                    {
                        throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_020AA7A8", 0x020AA7BA, sptarget55);
                    }
                    // tail call
                    var _tlr55 = ctx.R14;
                    global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, sptarget55);
                    global::LibRecomp.ARM9.Recomp.TailJump(ctx, _tlr55, _lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(sptarget55 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Takes a pointer in R0 and, on a normal return, gives it back in R0. It stores
            /// 0x02109E7C into the pointer's first word. Only when bit 31 of the word at +4 is
            /// clear does it call FUN_020ABB38 with R0 = (word at +0x14) + 0x44 and R1 = the
            /// pointer. Then, in order, it calls FUN_020AA75C on +0x58, FUN_020A414C on +0x34,
            /// FUN_020A4648 on +0x20, FUN_020A414C on +0x18, and FUN_020A8E5C on the pointer
            /// itself.
            /// </summary>
            public static void FUN_020AA7BC(RecompContext ctx)
            {
                global::LibRecomp.ARM9.Recomp.NoteEntry(0x020AA7BC);
                uint _lr = ctx.R14 & ~1u;
                // Six resume points, one after each call. On a match the prologue is skipped, so
                // R4 must already hold the pointer.
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7D8)) goto L_020AA7D8;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7E0)) goto L_020AA7E0;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7E8)) goto L_020AA7E8;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7F0)) goto L_020AA7F0;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7F8)) goto L_020AA7F8;
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA7FE)) goto L_020AA7FE;
                }
                // Fetch cost of two halfwords in the line at 0x020AA7A0 and seven in the line at
                // 0x020AA7C0, through the bne that may skip the first call.
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7A0, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7C0, 7, true);
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AA7BC);
                if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
                {
                    global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AA7BC);
                }
                // push {r4, lr}
                uint sp56 = ctx.R13;
                uint spnew56 = sp56 - 0x8;
                ARM9.Memory.Write32(spnew56, ctx.R4);
                ARM9.Memory.Write32(spnew56 + 0x4, ctx.R14);
                ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(spnew56, 2, true);
                ctx.R13 = sp56 - 0x8;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // ldr r0, [DAT_020aa804]
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020AA804);
                // The literal word at 0x020AA804 is charged as a read and used as a constant.
                ctx.R0 = 0x02109E7Cu;
                // ldr r1, [r4, #0x4]
                ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4);
                // str r0, [r4, #0x0]
                ARM9.Memory.Write32(ctx.R4, ctx.R0);
                // mov r0, #0x2
                ctx.R0 = 0x2u;
                // lsl r0, r0, #0x1e
                ctx.R0 = ctx.R0 << 0x1e;
                // tst r0, r1
                var tmp59 = ctx.R0 & ctx.R1;
                // The tst writes only Z here. Example: 0x80000010 at +4 gives 0x80000000, so Z = 0
                // and the branch skips FUN_020ABB38. 0x00000010 gives 0, so Z = 1 and the call
                // runs.
                ctx.Z = tmp59 == 0;
                // bne LAB_020aa7d8
                if (!ctx.Z)
                {
                    ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AA7D8, true);
                    goto L_020AA7D8;
                }
                // Bit 31 clear: fetch cost of five halfwords, the ldr, the mov, the add and both
                // halfwords of the bl.
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7C0, 5, true);
                // ldr r0, [r4, #0x14]
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x14);
                // mov r1, r4
                ctx.R1 = ctx.R4;
                // add r0, #0x44
                {
                    // R0 = the word at +0x14 plus 0x44. For example 0x02200000 gives 0x02200044.
                    // The flags follow the sum, but FUN_020ABB38 is called regardless.
                    var tmpValueADD67 = ctx.R0;
                    var tmpADD67 = 0x44u;
                    var resultADD67 = tmpValueADD67 + tmpADD67;
                    ctx.N = ((int)resultADD67) < 0;
                    ctx.Z = resultADD67 == 0;
                    ctx.C = resultADD67 < tmpValueADD67;
                    ctx.V = ((int)((tmpValueADD67 ^ resultADD67) & (tmpADD67 ^ resultADD67))) < 0;
                    ctx.R0 = resultADD67;
                }
                // bl FUN_020abb38
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ABB38, true);
                ctx.R14 = 0x020AA7D9;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7D8);
                FUN_020ABB38(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7D8))
                {
                    return;
                }
            // Reached both after FUN_020ABB38 and directly when bit 31 was set. Every step from
            // here runs in either case.
            L_020AA7D8:
                // mov r0, r4
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7C0, 4, true);
                ctx.R0 = ctx.R4;
                // add r0, #0x58
                {
                    var tmpValueADD69 = ctx.R0;
                    var tmpADD69 = 0x58u;
                    var resultADD69 = tmpValueADD69 + tmpADD69;
                    ctx.N = ((int)resultADD69) < 0;
                    ctx.Z = resultADD69 == 0;
                    ctx.C = resultADD69 < tmpValueADD69;
                    ctx.V = ((int)((tmpValueADD69 ^ resultADD69) & (tmpADD69 ^ resultADD69))) < 0;
                    ctx.R0 = resultADD69;
                }
                // bl FUN_020aa75c
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AA75C, true);
                // FUN_020AA75C gets +0x58. It returns +0x58 in R0, and when the word at +0x60 is
                // nonzero it first calls FUN_020A8C00 with the word at +0x58 and that count times
                // 16.
                ctx.R14 = 0x020AA7E1;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7E0);
                FUN_020AA75C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7E0))
                {
                    return;
                }
            L_020AA7E0:
                // mov r0, r4
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7E0, 4, true);
                ctx.R0 = ctx.R4;
                // add r0, #0x34
                {
                    var tmpValueADD71 = ctx.R0;
                    var tmpADD71 = 0x34u;
                    var resultADD71 = tmpValueADD71 + tmpADD71;
                    ctx.N = ((int)resultADD71) < 0;
                    ctx.Z = resultADD71 == 0;
                    ctx.C = resultADD71 < tmpValueADD71;
                    ctx.V = ((int)((tmpValueADD71 ^ resultADD71) & (tmpADD71 ^ resultADD71))) < 0;
                    ctx.R0 = resultADD71;
                }
                // bl FUN_020a414c
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020AA7E9;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7E8);
                FUN_020A414C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7E8))
                {
                    return;
                }
            L_020AA7E8:
                // mov r0, r4
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7E0, 4, true);
                ctx.R0 = ctx.R4;
                // add r0, #0x20
                {
                    var tmpValueADD73 = ctx.R0;
                    var tmpADD73 = 0x20u;
                    var resultADD73 = tmpValueADD73 + tmpADD73;
                    ctx.N = ((int)resultADD73) < 0;
                    ctx.Z = resultADD73 == 0;
                    ctx.C = resultADD73 < tmpValueADD73;
                    ctx.V = ((int)((tmpValueADD73 ^ resultADD73) & (tmpADD73 ^ resultADD73))) < 0;
                    ctx.R0 = resultADD73;
                }
                // bl FUN_020a4648
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4648, true);
                ctx.R14 = 0x020AA7F1;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7F0);
                // FUN_020A4648 gets +0x20, the offset FUN_020AA774 passes to FUN_020A4678.
                FUN_020A4648(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7F0))
                {
                    return;
                }
            L_020AA7F0:
                // mov r0, r4
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7E0, 4, true);
                ctx.R0 = ctx.R4;
                // add r0, #0x18
                {
                    var tmpValueADD74 = ctx.R0;
                    var tmpADD74 = 0x18u;
                    var resultADD74 = tmpValueADD74 + tmpADD74;
                    ctx.N = ((int)resultADD74) < 0;
                    ctx.Z = resultADD74 == 0;
                    ctx.C = resultADD74 < tmpValueADD74;
                    ctx.V = ((int)((tmpValueADD74 ^ resultADD74) & (tmpADD74 ^ resultADD74))) < 0;
                    ctx.R0 = resultADD74;
                }
                // bl FUN_020a414c
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020AA7F9;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7F8);
                // FUN_020A414C gets +0x18, the offset FUN_020AA774 passes to FUN_020A4174.
                FUN_020A414C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7F8))
                {
                    return;
                }
            L_020AA7F8:
                // add r0, r4, #0x0
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7E0, 3, true);
                {
                    var tmpValueADD77 = ctx.R4;
                    var tmpADD77 = 0x0u;
                    var resultADD77 = tmpValueADD77 + tmpADD77;
                    ctx.N = ((int)resultADD77) < 0;
                    ctx.Z = resultADD77 == 0;
                    ctx.C = resultADD77 < tmpValueADD77;
                    ctx.V = ((int)((tmpValueADD77 ^ resultADD77) & (tmpADD77 ^ resultADD77))) < 0;
                    ctx.R0 = resultADD77;
                }
                // bl FUN_020a8e5c
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8E5C, true);
                ctx.R14 = 0x020AA7FF;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020AA7FE);
                FUN_020A8E5C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020AA7FE))
                {
                    return;
                }
            L_020AA7FE:
                // add r0, r4, #0x0
                ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA7E0, 1, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AA800, 1, true);
                {
                    var tmpValueADD116 = ctx.R4;
                    var tmpADD116 = 0x0u;
                    var resultADD116 = tmpValueADD116 + tmpADD116;
                    ctx.N = ((int)resultADD116) < 0;
                    ctx.Z = resultADD116 == 0;
                    ctx.C = resultADD116 < tmpValueADD116;
                    ctx.V = ((int)((tmpValueADD116 ^ resultADD116) & (tmpADD116 ^ resultADD116))) < 0;
                    // R0 = R4, so the pointer is what gets returned. The add of 0 leaves C and V
                    // false.
                    ctx.R0 = resultADD116;
                }
                // pop {r4, pc}
                uint sp79 = ctx.R13;
                uint sptmp79 = sp79;
                ctx.R4 = ARM9.Memory.Read32(sptmp79);
                uint sptarget79 = ARM9.Memory.Read32(sptmp79 + 0x4);
                ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(sptmp79, 2, false);
                ctx.R13 = sp79 + 0x8;
                ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(sptarget79, (sptarget79 & 0x1) != 0);
                if ((sptarget79 & ~1u) != _lr)
                {
                    // A pop target of 0x020AA7D8 reruns every call from FUN_020AA75C onward on R4,
                    // with the stack already 8 bytes higher.
                    if ((sptarget79 & ~1u) == 0x020AA7D8)
                    {
                        goto L_020AA7D8;
                    }
                    // Any other target from 0x020AA7BE to 0x020AA806 has no label and throws the
                    // exception JumpError builds.
                    if ((sptarget79 & ~1u) >= 0x020AA7BE && (sptarget79 & ~1u) <= 0x020AA806)
                    {
                        throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_020AA7BC", 0x020AA800, sptarget79);
                    }
                    // tail call
                    var _tlr79 = ctx.R14;
                    // A target outside the function goes through IndirectJump, then TailJump gets
                    // the current R14 and the entry return address.
                    global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, sptarget79);
                    global::LibRecomp.ARM9.Recomp.TailJump(ctx, _tlr79, _lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(sptarget79 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
