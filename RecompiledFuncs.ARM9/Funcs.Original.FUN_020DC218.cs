/*
 * Runs one guest ARM9 routine against a shared RecompContext: it pushes R3–R7 and LR, keeps the
 * three incoming arguments R0, R1 and R2 in R5, R6 and R7, and brackets its work between two
 * FUN_02004984 results that go to FUN_02004998 at the end in reverse order. A word at the fixed
 * address held in R4 gates a sequence of calls that ends by writing 1 there. When FUN_020DC39C
 * returns zero, the routine fills a block whose address it keeps at R4+4, stores 2 at R4+8 and may
 * call a function pointer taken from that block. Each guest call sets R14, and its return address
 * doubles as a resume label, so a yield inside any callee can unwind and later re-enter through
 * the checks at the top. Cycle costs are added to Scheduler.Cycles throughout, and the epilogue
 * returns, jumps locally or hands off based on the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020DC218(RecompContext ctx) {
                // 34456088 is the decimal form of this routine's own address 0x20DC218, the same
                // value NoteBlock receives in hex below.
                Recomp.NoteEntry(34456088);
                // Bit 0 of the incoming link register is cleared so the popped return address at
                // the end can be compared with it whatever its Thumb bit; a match means a plain
                // return.
                uint lr = ctx.R14 & ~1U;
                // Resume from a previous yield

                if (Recomp.HasPendingResume) {
                    // Each check consumes a pending resume point equal to one call's return
                    // address and jumps just past that call; the first match leaves via goto, and
                    // if none matches execution falls through to the normal start.
                    if (Recomp.TakePendingResume(34456100)) goto resume_34456100;
                    if (Recomp.TakePendingResume(34456114)) goto resume_34456114;
                    if (Recomp.TakePendingResume(34456118)) goto resume_34456118;
                    if (Recomp.TakePendingResume(34456122)) goto resume_34456122;
                    if (Recomp.TakePendingResume(34456126)) goto resume_34456126;
                    if (Recomp.TakePendingResume(34456130)) goto resume_34456130;
                    if (Recomp.TakePendingResume(34456134)) goto resume_34456134;
                    // 34456138 has no resume label of its own; it is the branch target that skips
                    // the guarded call sequence, so it maps to L_0D2C.
                    if (Recomp.TakePendingResume(34456138)) goto L_0D2C;
                    if (Recomp.TakePendingResume(34456142)) goto resume_34456142;
                    if (Recomp.TakePendingResume(34456156)) goto resume_34456156;
                    if (Recomp.TakePendingResume(34456170)) goto resume_34456170;
                    if (Recomp.TakePendingResume(34456186)) goto resume_34456186;
                    if (Recomp.TakePendingResume(34456196)) goto resume_34456196;
                    if (Recomp.TakePendingResume(34456244)) goto resume_34456244;
                    if (Recomp.TakePendingResume(34456248)) goto resume_34456248;
                    if (Recomp.TakePendingResume(34456266)) goto resume_34456266;
                    if (Recomp.TakePendingResume(34456272)) goto resume_34456272;
                    if (Recomp.TakePendingResume(34456278)) goto resume_34456278;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34456064, 0x4, true) + CPUTiming.FetchCycles(34456096, 0x2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20DC218U);

                // Pending scheduler events are serviced before the body once accumulated cycles
                // reach NextEvent, with this routine's address passed as the current position.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34456088);
                uint r13_2 = ctx.R13;
                // The six stores model a descending push: R3 lands at the new stack top and LR at
                // +20, and SequentialSaving is subtracted from the charge because the six accesses
                // are consecutive.
                uint r0_2 = r13_2 - 24;
                Memory.Write32(r0_2, ctx.R3);
                Memory.Write32(r0_2 + 4, ctx.R4);
                Memory.Write32(r0_2 + 8, ctx.R5);
                Memory.Write32(r0_2 + 12, ctx.R6);
                Memory.Write32(r0_2 + 16, ctx.R7);
                Memory.Write32(r0_2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_2, 6, true);

                ctx.R13 = r13_2 - 24;
                // The incoming arguments are kept across all the calls below: R0 in R5, R1 in R6
                // and R2 in R7.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                uint r2_1 = ctx.R2;
                uint r0_3 = 0;
                // Adding zero copies R2 into R7 while setting N and Z from it; C and V always come
                // out clear, since adding zero can neither carry nor overflow.
                ctx.N = (int)(r2_1 + r0_3) < 0;
                ctx.Z = (r2_1 + r0_3) == 0;
                ctx.C = r2_1 + r0_3 < r2_1;
                ctx.V = ((((r2_1 ^ (r2_1 + r0_3)) & (r0_3 ^ (r2_1 + r0_3))) >> 31) & 1U) != 0;
                ctx.R7 = r2_1 + r0_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573252, false);
                // R14 gets the return address with bit 0 set, and that same address is pushed as
                // the active call and serves as the resume label after the call.
                ctx.R14 = 34456100+1;
                Recomp.PushActiveCall(34456100);
                FUN_02004984(ctx);
                Recomp.PopActiveCall();
                // If the callee started unwinding, this frame returns too unless TryResumeAt
                // accepts this return address, in which case execution continues at the label
                // below; every direct call follows this pattern.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456100)) return;
resume_34456100:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456096, 0x5, true) + CPUTiming.ReadWordCycles(34456280);
                // R4 holds a fixed base address used for the rest of the routine, and the
                // FUN_02004984 result goes into the stack slot that held R3 so it survives the
                // later calls.
                ctx.R4 = 36170076;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                uint r0_5 = ctx.R0;
                uint r1_3 = 0;
                // The word at R4 is compared with zero: nonzero branches straight to L_0D2C, while
                // zero runs the calls below and ends by writing 1 back to that word.
                ctx.N = (int)(r0_5 - r1_3) < 0;
                ctx.Z = (r0_5 - r1_3) == 0;
                ctx.C = r0_5 >= r1_3;
                ctx.V = ((((r0_5 ^ r1_3) & (r0_5 ^ (r0_5 - r1_3))) >> 31) & 1U) != 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34456138, true); goto L_0D2C; } else Scheduler.Cycles += CPUTiming.FetchCycles(34456096, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34457700, true);
                ctx.R14 = 34456114+1;
                Recomp.PushActiveCall(34456114);
                FUN_020DC864(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456114)) return;
resume_34456114:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456096, 0x2, true);
                // FUN_020DB010 is called after each of FUN_020DC864, FUN_020DC86C and
                // FUN_020DCEE4, with whatever registers those calls leave.
                Scheduler.Cycles += CPUTiming.JumpCycles(34451472, true);
                ctx.R14 = 34456118+1;
                Recomp.PushActiveCall(34456118);
                FUN_020DB010(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456118)) return;
resume_34456118:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456096, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34457708, true);
                ctx.R14 = 34456122+1;
                Recomp.PushActiveCall(34456122);
                FUN_020DC86C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456122)) return;
resume_34456122:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456096, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34451472, true);
                ctx.R14 = 34456126+1;
                Recomp.PushActiveCall(34456126);
                FUN_020DB010(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456126)) return;
resume_34456126:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456096, 0x1, true) + CPUTiming.FetchCycles(34456128, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34459364, true);
                ctx.R14 = 34456130+1;
                Recomp.PushActiveCall(34456130);
                FUN_020DCEE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456130)) return;
resume_34456130:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34451472, true);
                ctx.R14 = 34456134+1;
                Recomp.PushActiveCall(34456134);
                FUN_020DB010(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456134)) return;
resume_34456134:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x2, true);
                // With 1 stored at R4, a later entry that still reads a nonzero word there takes
                // the branch and skips this sequence.
                uint r0_7 = 1;
                ctx.N = (int)r0_7 < 0;
                ctx.Z = r0_7 == 0;
                ctx.R0 = r0_7;
                Memory.Write32(ctx.R4, ctx.R0);
L_0D2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34456476, true);
                ctx.R14 = 34456142+1;
                Recomp.PushActiveCall(34456142);
                FUN_020DC39C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456142)) return;
resume_34456142:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x2, true);
                // A nonzero result from FUN_020DC39C jumps to the final call, which passes only
                // the stack-saved value to FUN_02004998; the block setup and the second
                // FUN_02004984 call are then skipped.
                uint r1_7 = ctx.R0;
                uint r0_9 = 0;
                ctx.N = (int)(r1_7 - r0_9) < 0;
                ctx.Z = (r1_7 - r0_9) == 0;
                ctx.C = r1_7 >= r0_9;
                ctx.V = ((((r1_7 ^ r0_9) & (r1_7 ^ (r1_7 - r0_9))) >> 31) & 1U) != 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34456272, true); goto resume_34456272; } else Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x3, true);
                // This is a TST of R5 against 31: when the low five bits of the first argument are
                // zero, FUN_02004C7C is skipped; otherwise it is called with R0 still 31. For
                // example R5 = 0x40 skips it and R5 = 0x41 calls it.
                ctx.R0 = 31;
                uint r0_13 = ctx.R0 & ctx.R5;
                ctx.N = (int)r0_13 < 0;
                ctx.Z = r0_13 == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34456156, true); goto L_0D6C; } else Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33574012, true);
                ctx.R14 = 34456156+1;
                Recomp.PushActiveCall(34456156);
                FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456156)) return;
resume_34456156:
L_0D6C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456128, 0x2, true) + CPUTiming.FetchCycles(34456160, 0x5, true);
                // Both constants come from literal words, so each load is charged ReadWordCycles;
                // R4 is set again to the same base address.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34456280);
                ctx.R4 = 36170076;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34456284);
                ctx.R2 = 23176;
                // The first argument is stored at R4+4 and passed as R1, with R0 = 0 and R2 =
                // 23176, to FUN_01FF97D0; everything below treats the word at R4+4 as a block
                // address p.
                Memory.Write32(ctx.R4 + 4, ctx.R5);
                ctx.R0 = 0;
                uint r1_13 = ctx.R5;
                uint r0_17 = 0;
                ctx.N = (int)(r1_13 + r0_17) < 0;
                ctx.Z = (r1_13 + r0_17) == 0;
                ctx.C = r1_13 + r0_17 < r1_13;
                ctx.V = ((((r1_13 ^ (r1_13 + r0_17)) & (r0_17 ^ (r1_13 + r0_17))) >> 31) & 1U) != 0;
                ctx.R1 = r1_13 + r0_17;
                Scheduler.Cycles += 2;
                // 34456172-1 equals 34456170 plus 1, the same odd return-address form as the other
                // calls.
                ctx.R14 = 34456172-1;
                Recomp.PushActiveCall(34456170);
                FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456170)) return;
resume_34456170:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456160, 0x8, true);
                // p is reread from R4+4 before each use; the third argument goes to p and the
                // second to p+4, then R0 = p+8 is passed to FUN_020DBDD4.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                Memory.Write32(ctx.R0, ctx.R7);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                Memory.Write32(ctx.R0 + 4, ctx.R6);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                uint r0_23 = ctx.R0;
                uint r1_17 = 8;
                ctx.N = (int)(r0_23 + r1_17) < 0;
                ctx.Z = (r0_23 + r1_17) == 0;
                ctx.C = r0_23 + r1_17 < r0_23;
                ctx.V = ((((r0_23 ^ (r0_23 + r1_17)) & (r1_17 ^ (r0_23 + r1_17))) >> 31) & 1U) != 0;
                ctx.R0 = r0_23 + r1_17;
                Scheduler.Cycles += CPUTiming.JumpCycles(34454996, true);
                ctx.R14 = 34456188-1;
                Recomp.PushActiveCall(34456186);
                FUN_020DBDD4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456186)) return;
resume_34456186:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456160, 0x3, true) + CPUTiming.FetchCycles(34456192, 0x2, true);
                // R0 = p + 22368 is passed to FUN_020DB000.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34456288);
                ctx.R0 = 22368;
                uint r1_19 = ctx.R1;
                uint r0_27 = ctx.R0;
                ctx.N = (int)(r1_19 + r0_27) < 0;
                ctx.Z = (r1_19 + r0_27) == 0;
                ctx.C = r1_19 + r0_27 < r1_19;
                ctx.V = ((((r1_19 ^ (r1_19 + r0_27)) & (r0_27 ^ (r1_19 + r0_27))) >> 31) & 1U) != 0;
                ctx.R0 = r1_19 + r0_27;
                Scheduler.Cycles += CPUTiming.JumpCycles(34451456, true);
                ctx.R14 = 34456198-1;
                Recomp.PushActiveCall(34456196);
                FUN_020DB000(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456196)) return;
resume_34456196:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456192, 0xE, true) + CPUTiming.FetchCycles(34456224, 0xA, true);
                // Halfword stores into the block: 69 shifted left by 2 gives offset 276, and 1
                // shifted left by 9 gives 512, so p+240 and p+246 receive 1 while p+276 and p+278
                // receive 512.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 + 240;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                ctx.R2 = 69;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                ctx.R5 = ctx.R0 << 9;
                ctx.R2 = ctx.R2 << 2;
                Memory.Write16(ctx.R1 + ctx.R2, (ushort)ctx.R5);
                ctx.R1 = ctx.R2 + 2;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                ctx.R2 = ctx.R2 + 12;
                Memory.Write16(ctx.R3 + ctx.R1, (ushort)ctx.R5);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                ctx.R1 = ctx.R1 + 246;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // R2 is 276 + 12 = 288, so FUN_020DBD34 gets R0 = p+288, R1 = p+224, R2 = 34455209
                // and R3 = the word at p, which was set to the third argument above.
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                ctx.R0 = ctx.R3 + ctx.R2;
                ctx.R1 = ctx.R3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34456292);
                ctx.R2 = 34455209;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                uint r1_23 = ctx.R1;
                uint r0_37 = 224;
                ctx.N = (int)(r1_23 + r0_37) < 0;
                ctx.Z = (r1_23 + r0_37) == 0;
                ctx.C = r1_23 + r0_37 < r1_23;
                ctx.V = ((((r1_23 ^ (r1_23 + r0_37)) & (r0_37 ^ (r1_23 + r0_37))) >> 31) & 1U) != 0;
                ctx.R1 = r1_23 + r0_37;
                Scheduler.Cycles += CPUTiming.JumpCycles(34454836, true);
                ctx.R14 = 34456246-1;
                Recomp.PushActiveCall(34456244);
                FUN_020DBD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456244)) return;
resume_34456244:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456224, 0x2, true);
                // A second FUN_02004984 result is kept in R5; it goes to FUN_02004998 before the
                // stack-saved first one.
                Scheduler.Cycles += CPUTiming.JumpCycles(33573252, false);
                ctx.R14 = 34456250-1;
                Recomp.PushActiveCall(34456248);
                FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456248)) return;
resume_34456248:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456224, 0x4, true) + CPUTiming.FetchCycles(34456256, 0x3, true);
                ctx.R5 = ctx.R0;
                // 2 is stored at R4+8 and stays in R0 as the first argument if the callback below
                // runs.
                ctx.R0 = 2;
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);
                // The word at p+4, written earlier with the second argument, is used as a function
                // address: zero skips the call, otherwise LookupFunc resolves it and it is invoked
                // with R0 = 2 and R1 = 0.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4U);
                uint r2_25 = ctx.R2;
                uint r1_27 = 0;
                ctx.Z = (r2_25 - r1_27) == 0;
                ctx.C = r2_25 >= r1_27;
                ctx.V = ((((r2_25 ^ r1_27) & (r2_25 ^ (r2_25 - r1_27))) >> 31) & 1U) != 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34456266, true); goto L_0F0A; } else Scheduler.Cycles += CPUTiming.FetchCycles(34456256, 0x2, true);
                uint r1_34 = 0;
                ctx.N = (int)r1_34 < 0;
                ctx.Z = r1_34 == 0;
                ctx.R1 = r1_34;
                uint r0_42 = ctx.R2;
                ctx.R14 = 34456268-1;
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_42, (r0_42 & 1U) != 0U);
                ctx.R14 = 34456268-1;
                Recomp.LookupFunc(r0_42).Invoke(ctx);
                // Unwinding is checked against this call's return address 34456266, the same spot
                // L_0F0A marks.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456266)) return;
resume_34456266:
L_0F0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456256, 0x3, true);
                // Adding zero moves the second FUN_02004984 result from R5 into R0 for
                // FUN_02004998.
                uint r0_46 = ctx.R5;
                uint r1_40 = 0;
                ctx.N = (int)(r0_46 + r1_40) < 0;
                ctx.Z = (r0_46 + r1_40) == 0;
                ctx.C = r0_46 + r1_40 < r0_46;
                ctx.V = ((((r0_46 ^ (r0_46 + r1_40)) & (r1_40 ^ (r0_46 + r1_40))) >> 31) & 1U) != 0;
                ctx.R0 = r0_46 + r1_40;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573272, false);
                ctx.R14 = 34456274-1;
                Recomp.PushActiveCall(34456272);
                FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456272)) return;
resume_34456272:
                Scheduler.Cycles += CPUTiming.FetchCycles(34456256, 0x3, true);
                // The first FUN_02004984 result is read back from its stack slot and passed to
                // FUN_02004998; a nonzero FUN_020DC39C result also lands here.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573272, false);
                ctx.R14 = 34456280-1;
                Recomp.PushActiveCall(34456278);
                FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34456278)) return;
resume_34456278:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34456256, 0x1, true);
                // The epilogue pops R3–R7 and the return address from the six saved words and
                // frees 24 bytes; R3 comes back as the stored FUN_02004984 result, not its value
                // on entry.
                uint r13_9 = ctx.R13;
                uint r13_7 = r13_9;
                ctx.R3 = Memory.Read32(r13_7);
                ctx.R4 = Memory.Read32(r13_7 + 4);
                ctx.R5 = Memory.Read32(r13_7 + 8);
                ctx.R6 = Memory.Read32(r13_7 + 12);
                ctx.R7 = Memory.Read32(r13_7 + 16);
                uint r15_4 = Memory.Read32(r13_7 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 6, false);
                ctx.R13 = r13_9 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15_4, (r15_4 & 1U) != 0U);
                // Any popped address other than the entry LR is routed: known labels jump locally,
                // other addresses from 34456090 to 34456295 throw JumpError, and the rest,
                // including those below 34456090 that wrap to large unsigned values, become an
                // indirect jump and a tail jump.
                if ((r15_4 & ~1U) != lr) {
                    switch (r15_4 & ~1U) {
                        case 34456138: goto L_0D2C;
                        case 34456156: goto L_0D6C;
                        case 34456266: goto L_0F0A;
                        case 34456272: goto resume_34456272;
                    }
                    if (((r15_4 & ~1U) - 34456090U) < 206U) throw Recomp.JumpError("FUN_020DC218", 34456278U, r15_4);
                    // ctx.R14 is captured before IndirectJump and handed, together with the entry
                    // lr, to TailJump.
                    uint origLR = ctx.R14;
                    Recomp.IndirectJump(ctx, r15_4); Recomp.TailJump(ctx, origLR, lr); return;
                }
                // The CPSR Thumb bit (0x20) is taken from bit 0 of the return address on the normal
                // return path.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (r15_4 & 1U) << 5, 0xFFU);            }
        }
    }
}
