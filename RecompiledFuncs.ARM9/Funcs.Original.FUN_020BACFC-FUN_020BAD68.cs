/*
 * Four Thumb routines, at 0x020BACFC, 0x020BAD24, 0x020BAD48 and 0x020BAD68, run here on a
 * RecompContext register file and the emulated Memory, and they keep the guest calling convention:
 * arguments and results in R0-R3, the return address in R14 and saved registers on the stack at
 * R13. Each routine has the same frame: it notes its entry, skips ahead when a resume is pending,
 * charges fetch cycles, services due scheduler events, pushes registers, makes its calls, then
 * pops and returns through the saved address. Each call is bracketed by PushActiveCall and
 * PopActiveCall with the even address of the next instruction, which is also the label a later
 * resume jumps to, so unwinding can leave a routine and re-enter it mid-body. FUN_020BACFC runs
 * the steps of FUN_020BAD48 plus a final call to FUN_0205799C, and FUN_020BAD68 repeats those last
 * two calls on their own.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores 0x0210BE40 into the word at the address in R0, then calls FUN_020D08F4 with
            /// R1 zero, FUN_020CFC74, FUN_020CF3B4 and FUN_0205799C in that order, and returns the
            /// entry R0 in R0. R4 holds that address across the calls, which is why R4 is saved in
            /// the frame. FUN_020CFC74 receives whatever FUN_020D08F4 left in R0, while the last
            /// two calls get R0 reloaded from R4.
            /// </summary>
            public static void FUN_020BACFC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BACFC);
                // This is the caller's return address with the Thumb bit cleared, and the epilogue
                // compares the popped address against it to tell a plain return from a redirected
                // one.
                uint func_1_thumb = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // A pending resume continues just after the matching call and skips the
                    // prologue. For example, a resume at 0x020BAD0E picks up with R0 reloaded from
                    // R4 and the call to FUN_020CF3B4.
                    if (Recomp.TakePendingResume(0x020BAD0A)) goto L_020BAD0A;
                    if (Recomp.TakePendingResume(0x020BAD0E)) goto L_020BAD0E;
                    if (Recomp.TakePendingResume(0x020BAD14)) goto L_020BAD14;
                    if (Recomp.TakePendingResume(0x020BAD1A)) goto L_020BAD1A;
                }
                // The fetch for 0x020BACFC up to the first call is charged in two pieces split at
                // 0x020BAD00: two halfwords before that boundary and five from it, which covers
                // push, literal load, add, store, move and the two-halfword BL.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BACE0, 2, true) + CPUTiming.FetchCycles(0x020BAD00, 5, true);
                Recomp.NoteBlock(ctx, 0x020BACFC);
                // Events are serviced once, before the frame is pushed, and only when the running
                // cycle count has reached the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020BACFC);
                {
                    // R4 goes to SP-8 and the return address to SP-4, then SP drops by 8. The
                    // epilogue reads the two words back from the same offsets.
                    uint sp = ctx.R13;
                    uint base_ = sp - 8;
                    Memory.Write32(base_, ctx.R4);
                    Memory.Write32(base_ + 4, ctx.R14);
                    // The cycle count is lowered by the sequential-access saving for the two
                    // consecutive words stored.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_, 2, true);
                    ctx.R13 = sp - 8;
                }
                // This charges the literal-pool read at 0x020BAD20 that supplies the constant
                // loaded into R1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BAD20);
                ctx.R1 = 0x0210BE40;
                // Adding zero copies R0 into R4. Because the sum equals v, C and V always end up
                // cleared, and N and Z are set by the move of zero that follows.
                uint v = ctx.R0, add_value = 0x0;
                uint sum = v + add_value;
                ctx.C = sum < v;
                ctx.V = (int)((v ^ sum) & (add_value ^ sum)) < 0;
                ctx.R4 = sum;
                // The word at the caller's R0 address receives 0x0210BE40.
                Memory.Write32(ctx.R4, ctx.R1);
                // Moving zero into R1 clears N and sets Z.
                uint i = 0x0;
                ctx.N = (int)i < 0;
                ctx.Z = i == 0;
                ctx.R1 = i;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                // The link value 0x020BAD0B is the return point 0x020BAD0A with bit 0 set, which
                // marks a Thumb return the way a BL does.
                ctx.R14 = 0x020BAD0B;
                Recomp.PushActiveCall(0x020BAD0A);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                // When the callee is unwinding, this frame returns at once, unless this call site
                // is the resume target, in which case execution falls into the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD0A)) return;
L_020BAD0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD00, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
                ctx.R14 = 0x020BAD0F;
                Recomp.PushActiveCall(0x020BAD0E);
                Funcs.FUN_020CFC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD0E)) return;
L_020BAD0E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD00, 3, true);
                // The same zero-add reloads R0 from R4, so this call gets the entry address rather
                // than the previous result. N and Z reflect that address, and C and V clear.
                uint v_1 = ctx.R4, add_value_1 = 0x0;
                uint sum_1 = v_1 + add_value_1;
                ctx.N = (int)sum_1 < 0;
                ctx.Z = sum_1 == 0;
                ctx.C = sum_1 < v_1;
                ctx.V = (int)((v_1 ^ sum_1) & (add_value_1 ^ sum_1)) < 0;
                ctx.R0 = sum_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020BAD15;
                Recomp.PushActiveCall(0x020BAD14);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD14)) return;
L_020BAD14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD00, 3, true);
                uint v_2 = ctx.R4, add_value_2 = 0x0;
                uint sum_2 = v_2 + add_value_2;
                ctx.N = (int)sum_2 < 0;
                ctx.Z = sum_2 == 0;
                ctx.C = sum_2 < v_2;
                ctx.V = (int)((v_2 ^ sum_2) & (add_value_2 ^ sum_2)) < 0;
                ctx.R0 = sum_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020BAD1B;
                Recomp.PushActiveCall(0x020BAD1A);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD1A)) return;
L_020BAD1A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BAD00, 2, true);
                uint v_3 = ctx.R4, add_value_3 = 0x0;
                uint sum_3 = v_3 + add_value_3;
                ctx.N = (int)sum_3 < 0;
                ctx.Z = sum_3 == 0;
                ctx.C = sum_3 < v_3;
                ctx.V = (int)((v_3 ^ sum_3) & (add_value_3 ^ sum_3)) < 0;
                ctx.R0 = sum_3;
                uint func_return;
                {
                    // The epilogue restores R4 from SP and takes the return address from SP+4,
                    // then releases the 8-byte frame.
                    uint addr_0 = ctx.R13;
                    uint v_4 = addr_0;
                    ctx.R4 = Memory.Read32(v_4);
                    func_return = Memory.Read32(v_4 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, false);
                    ctx.R13 = addr_0 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(func_return, (func_return & 1) != 0);
                    // A popped address equal to the entry R14 is a plain return. An address inside
                    // this routine's body, from 0x020BACFE up to 0x020BAD23 (38 bytes, ending
                    // where FUN_020BAD24 begins), raises a JumpError. Any other address goes
                    // through IndirectJump and then TailJump, which gets R14 as read before that
                    // jump and the entry return address.
                    if ((func_return & ~1u) != func_1_thumb)
                    {
                        if ((func_return & ~1u) >= 0x020BACFE && (func_return & ~1u) - 0x020BACFE < 38)
                            throw Recomp.JumpError("FUN_020BACFC", 0x020BAD1C, func_return);
                        uint fn_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, func_return);
                        Recomp.TailJump(ctx, fn_lr, func_1_thumb);
                    }
                }
                // Bit 5 of CPSR is replaced with bit 0 of the return address. An odd return
                // address such as 0x020BAD1B sets 0x20, and an even one clears it. 0xFF is the
                // field mask passed with the write.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((func_return & 1) << 5), 0x000000FF);
                return;
            }
            /// <summary>
            /// Calls FUN_020D0730 with R0 unchanged and R1 = 0x020F0D2C. It then calls FUN_020B63AC
            /// with R0 = 1, R1 = 1, R2 = 0, R3 = 4 and the stack words 32, 20 and 1 at SP, SP+4 and
            /// SP+8, and returns that call's R0 untouched.
            /// </summary>
            public static void FUN_020BAD24(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BAD24);
                uint func_1_thumb = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020BAD2C)) goto L_020BAD2C;
                    if (Recomp.TakePendingResume(0x020BAD42)) goto L_020BAD42;
                }
                // Four halfwords are fetched: push, literal load and the two-halfword BL.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD20, 4, true);
                Recomp.NoteBlock(ctx, 0x020BAD24);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020BAD24);
                {
                    // The 16-byte frame holds R1, R2, R3 and R14, and the three register slots
                    // also serve as the stack area for FUN_020B63AC's extra arguments.
                    uint sp = ctx.R13;
                    uint base_ = sp - 16;
                    Memory.Write32(base_, ctx.R1);
                    Memory.Write32(base_ + 4, ctx.R2);
                    Memory.Write32(base_ + 8, ctx.R3);
                    Memory.Write32(base_ + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_, 4, true);
                    ctx.R13 = sp - 16;
                }
                // This charges the literal-pool read at 0x020BAD44 that supplies 0x020F0D2C.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BAD44);
                ctx.R1 = 0x020F0D2C;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730, true);
                ctx.R14 = 0x020BAD2D;
                Recomp.PushActiveCall(0x020BAD2C);
                Funcs.FUN_020D0730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD2C)) return;
L_020BAD2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD20, 10, true) + CPUTiming.FetchCycles(0x020BAD40, 1, true);
                ctx.R0 = 32;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 20;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 1;
                // R1 and R2 are set without touching the flags, and only the move of 4 into R3
                // updates N and Z, clearing both.
                ctx.R1 = 0x1;
                ctx.R2 = 0x0;
                uint i = 0x4;
                ctx.N = (int)i < 0;
                ctx.Z = i == 0;
                ctx.R3 = i;
                // R0 still holds 1 here, so the third stack word equals the value passed in R0.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B63AC, true);
                ctx.R14 = 0x020BAD43;
                Recomp.PushActiveCall(0x020BAD42);
                Funcs.FUN_020B63AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD42)) return;
L_020BAD42:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BAD40, 1, true);
                uint func_return;
                {
                    uint addr_0 = ctx.R13;
                    uint v_17 = addr_0;
                    // R1-R3 are reloaded from the slots that were overwritten with 32, 20 and 1.
                    // After the call they hold whatever those slots contain, not the values they
                    // had on entry.
                    ctx.R1 = Memory.Read32(v_17);
                    ctx.R2 = Memory.Read32(v_17 + 4);
                    ctx.R3 = Memory.Read32(v_17 + 8);
                    func_return = Memory.Read32(v_17 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 4, false);
                    ctx.R13 = addr_0 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(func_return, (func_return & 1) != 0);
                    if ((func_return & ~1u) != func_1_thumb)
                    {
                        // A jump back into this body, from 0x020BAD26 through 0x020BAD47 (34
                        // bytes, up to FUN_020BAD48), is rejected, and other mismatched targets
                        // are redirected as in FUN_020BACFC.
                        if ((func_return & ~1u) >= 0x020BAD26 && (func_return & ~1u) - 0x020BAD26 < 34)
                            throw Recomp.JumpError("FUN_020BAD24", 0x020BAD42, func_return);
                        uint fn_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, func_return);
                        Recomp.TailJump(ctx, fn_lr, func_1_thumb);
                    }
                }
                // Bit 5 of CPSR is updated from the return address here as well.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((func_return & 1) << 5), 0x000000FF);
                return;
            }
            /// <summary>
            /// Does what FUN_020BACFC does without the FUN_0205799C call. It stores 0x0210BE40 at
            /// the address in R0, calls FUN_020D08F4 with R1 zero, then FUN_020CFC74, then
            /// FUN_020CF3B4 with R0 reloaded, and returns the entry R0.
            /// </summary>
            public static void FUN_020BAD48(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BAD48);
                uint func_1_thumb = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020BAD56)) goto L_020BAD56;
                    if (Recomp.TakePendingResume(0x020BAD5A)) goto L_020BAD5A;
                    if (Recomp.TakePendingResume(0x020BAD60)) goto L_020BAD60;
                }
                // All seven halfwords from 0x020BAD48 up to the first call lie in the line at
                // 0x020BAD40, so there is a single fetch charge.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD40, 7, true);
                Recomp.NoteBlock(ctx, 0x020BAD48);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020BAD48);
                {
                    uint sp = ctx.R13;
                    uint base_ = sp - 8;
                    Memory.Write32(base_, ctx.R4);
                    Memory.Write32(base_ + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_, 2, true);
                    ctx.R13 = sp - 8;
                }
                // The constant comes from the literal pool at 0x020BAD64, just past this routine's
                // pop.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BAD64);
                ctx.R1 = 0x0210BE40;
                uint v = ctx.R0, add_value = 0x0;
                uint sum = v + add_value;
                ctx.C = sum < v;
                ctx.V = (int)((v ^ sum) & (add_value ^ sum)) < 0;
                ctx.R4 = sum;
                // This store goes to the caller's R0 address, which R4 keeps for the rest of the
                // routine.
                Memory.Write32(ctx.R4, ctx.R1);
                uint i = 0x0;
                ctx.N = (int)i < 0;
                ctx.Z = i == 0;
                ctx.R1 = i;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020BAD57;
                Recomp.PushActiveCall(0x020BAD56);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD56)) return;
L_020BAD56:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
                ctx.R14 = 0x020BAD5B;
                Recomp.PushActiveCall(0x020BAD5A);
                Funcs.FUN_020CFC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD5A)) return;
L_020BAD5A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD40, 3, true);
                uint v_1 = ctx.R4, add_value_1 = 0x0;
                uint sum_1 = v_1 + add_value_1;
                ctx.N = (int)sum_1 < 0;
                ctx.Z = sum_1 == 0;
                ctx.C = sum_1 < v_1;
                ctx.V = (int)((v_1 ^ sum_1) & (add_value_1 ^ sum_1)) < 0;
                // FUN_020CF3B4 gets the saved entry address, not FUN_020CFC74's result.
                ctx.R0 = sum_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020BAD61;
                Recomp.PushActiveCall(0x020BAD60);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD60)) return;
L_020BAD60:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BAD60, 2, true);
                uint v_2 = ctx.R4, add_value_2 = 0x0;
                uint sum_2 = v_2 + add_value_2;
                ctx.N = (int)sum_2 < 0;
                ctx.Z = sum_2 == 0;
                ctx.C = sum_2 < v_2;
                ctx.V = (int)((v_2 ^ sum_2) & (add_value_2 ^ sum_2)) < 0;
                // The final zero-add makes the entry address the return value in R0.
                ctx.R0 = sum_2;
                uint func_return;
                {
                    uint addr_0 = ctx.R13;
                    uint v_3 = addr_0;
                    ctx.R4 = Memory.Read32(v_3);
                    func_return = Memory.Read32(v_3 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, false);
                    ctx.R13 = addr_0 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(func_return, (func_return & 1) != 0);
                    if ((func_return & ~1u) != func_1_thumb)
                    {
                        // The rejected self-jump window runs from 0x020BAD4A through 0x020BAD67
                        // (30 bytes), stopping where FUN_020BAD68 begins.
                        if ((func_return & ~1u) >= 0x020BAD4A && (func_return & ~1u) - 0x020BAD4A < 30)
                            throw Recomp.JumpError("FUN_020BAD48", 0x020BAD62, func_return);
                        uint fn_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, func_return);
                        Recomp.TailJump(ctx, fn_lr, func_1_thumb);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((func_return & 1) << 5), 0x000000FF);
                return;
            }
            /// <summary>
            /// Calls FUN_020CF3B4 and then FUN_0205799C, each with the entry R0, and returns that
            /// R0. This matches the last two calls of FUN_020BACFC, without the store or the
            /// earlier calls.
            /// </summary>
            public static void FUN_020BAD68(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BAD68);
                uint func_1_thumb = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020BAD70)) goto L_020BAD70;
                    if (Recomp.TakePendingResume(0x020BAD76)) goto L_020BAD76;
                }
                // Four halfwords are fetched: push, add and the two-halfword BL.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD60, 4, true);
                Recomp.NoteBlock(ctx, 0x020BAD68);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020BAD68);
                {
                    uint sp = ctx.R13;
                    uint base_ = sp - 8;
                    Memory.Write32(base_, ctx.R4);
                    Memory.Write32(base_ + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_, 2, true);
                    ctx.R13 = sp - 8;
                }
                // Here the zero-add sets all four flags from R0 as it saves R0 in R4: N and Z
                // follow the value, and C and V clear.
                uint v = ctx.R0, add_value = 0x0;
                uint sum = v + add_value;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < v;
                ctx.V = (int)((v ^ sum) & (add_value ^ sum)) < 0;
                ctx.R4 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020BAD71;
                Recomp.PushActiveCall(0x020BAD70);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD70)) return;
L_020BAD70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD60, 3, true);
                uint v_1 = ctx.R4, add_value_1 = 0x0;
                uint sum_1 = v_1 + add_value_1;
                ctx.N = (int)sum_1 < 0;
                ctx.Z = sum_1 == 0;
                ctx.C = sum_1 < v_1;
                ctx.V = (int)((v_1 ^ sum_1) & (add_value_1 ^ sum_1)) < 0;
                // R0 is restored from R4 because FUN_020CF3B4 may have replaced it.
                ctx.R0 = sum_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020BAD77;
                Recomp.PushActiveCall(0x020BAD76);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD76)) return;
L_020BAD76:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BAD60, 2, true);
                uint v_2 = ctx.R4, add_value_2 = 0x0;
                uint sum_2 = v_2 + add_value_2;
                ctx.N = (int)sum_2 < 0;
                ctx.Z = sum_2 == 0;
                ctx.C = sum_2 < v_2;
                ctx.V = (int)((v_2 ^ sum_2) & (add_value_2 ^ sum_2)) < 0;
                // The entry address is placed back in R0 as the result before the frame is popped.
                ctx.R0 = sum_2;
                uint func_return;
                {
                    uint addr_0 = ctx.R13;
                    uint v_3 = addr_0;
                    ctx.R4 = Memory.Read32(v_3);
                    func_return = Memory.Read32(v_3 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, false);
                    ctx.R13 = addr_0 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(func_return, (func_return & 1) != 0);
                    if ((func_return & ~1u) != func_1_thumb)
                    {
                        // Only 16 bytes, 0x020BAD6A through 0x020BAD79, count as this routine's
                        // own body for the self-jump check.
                        if ((func_return & ~1u) >= 0x020BAD6A && (func_return & ~1u) - 0x020BAD6A < 16)
                            throw Recomp.JumpError("FUN_020BAD68", 0x020BAD78, func_return);
                        uint fn_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, func_return);
                        Recomp.TailJump(ctx, fn_lr, func_1_thumb);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((func_return & 1) << 5), 0x000000FF);
                return;
            }
        }
    }
}
