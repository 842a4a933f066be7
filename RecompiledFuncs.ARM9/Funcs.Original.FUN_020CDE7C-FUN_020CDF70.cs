/*
 * Two ARM9 guest routines are emulated here against a shared RecompContext register file, guest
 * Memory and the Scheduler cycle counter. FUN_020CDE7C writes a series of fields of the object
 * passed in R0 through several callees, and FUN_020CDF70 does a shorter setup of the object in its
 * R0. Each method pushes callee-saved registers on the guest stack at entry and charges fetch and
 * access cycles as it runs. It calls other Funcs with the guest return address in R14 and the call
 * site registered through PushActiveCall/PopActiveCall. Every call site is also a resume label, so
 * a pending resume can re-enter the method mid-body, and an unwinding callee makes it return
 * early. At exit the popped link value either matches the entry return address or is dispatched as
 * a jump.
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
        /// Takes an object pointer in R0 and a second argument in R1, and returns the same object
        /// pointer in R0. Across the callees, callee-saved R5 holds the object, R4 holds the R1
        /// argument and R6 holds a 64-byte stack buffer.
        /// </summary>
        public static void FUN_020CDE7C(RecompContext ctx)
        {
            Recomp.NoteEntry(34397820U);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped link value against it to choose between a plain return and a dispatched jump.
            uint retaddr_0208CDE8C = ctx.R14 & ~1U;
            // Each TakePendingResume tests one call-site address in order, and a match jumps to
            // the code after that call, skipping the prologue. The stack frame and R4–R6 must
            // therefore already be in the state that call left them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34397832U)) goto resume_34397832;
                if (Recomp.TakePendingResume(34397848U)) goto resume_34397848;
                if (Recomp.TakePendingResume(34397856U)) goto resume_34397856;
                if (Recomp.TakePendingResume(34397868U)) goto resume_34397868;
                if (Recomp.TakePendingResume(34397882U)) goto resume_34397882;
                if (Recomp.TakePendingResume(34397932U)) goto resume_34397932;
                if (Recomp.TakePendingResume(34397996U)) goto resume_34397996;
                if (Recomp.TakePendingResume(34398006U)) goto resume_34398006;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397792U, 2, true) + CPUTiming.FetchCycles(34397824U, 4, true);
            Recomp.NoteBlock(ctx, 34397820U);
            // In this method, events are checked only here at entry; cycles charged later in the
            // body are seen by whichever block checks next.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34397820U);
            }
            // Pushes R4, R5, R6 and R14 as four words upward from SP-16, charging them as one
            // sequential burst by subtracting SequentialSaving. SP then drops a further 64 bytes
            // for a local buffer, and the epilogue undoes both steps in reverse.
            uint r13_34397820 = ctx.R13;
            uint addr_34397820 = r13_34397820 - 16U;
            Memory.Write32(addr_34397820, ctx.R4);
            Memory.Write32(addr_34397820 + 4U, ctx.R5);
            Memory.Write32(addr_34397820 + 8U, ctx.R6);
            Memory.Write32(addr_34397820 + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34397820, 4, true);
            ctx.R13 = r13_34397820 - 16U;
            ctx.R13 = ctx.R13 - 64U;
            ctx.R5 = ctx.R0;
            uint r1_34397852 = ctx.R1;
            uint imm_34397856 = 0U;
            uint add_34397856 = r1_34397852 + imm_34397856;
            // Adding 0 leaves the value unchanged, so this acts as a move that sets N and Z from
            // R1 and always clears C and V. For example, R1 = 0x80000000 gives N=1, Z=0, C=0, V=0.
            ctx.N = (int)add_34397856 < 0;
            ctx.Z = add_34397856 == 0U;
            ctx.C = add_34397856 < r1_34397852;
            ctx.V = (int)((r1_34397852 ^ add_34397856) & (imm_34397856 ^ add_34397856)) < 0;
            ctx.R4 = add_34397856;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397308U, true);
            // The return address is the call site plus 1, so 34397832 | 1 = 34397833 marks a
            // return into Thumb state, matching how the epilogue reads bit 0.
            ctx.R14 = 34397833U;
            Recomp.PushActiveCall(34397832U);
            Funcs.FUN_020CDC7C(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress this method returns, unless TryResumeAt claims this
            // call site; in that case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397832U)) return;
        resume_34397832:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397824U, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34398044U);
            // A constant word is stored at offset 0 of the object in R5, and R6 takes the current
            // SP, which is the base of the 64-byte local buffer.
            ctx.R0 = 34606780U;
            ctx.R6 = ctx.R13;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34398048U);
            ctx.R1 = 34677402U;
            // FUN_0200FBC4 gets the buffer base in R0, a constant in R1 and the saved R1 argument
            // (from R4) in R2.
            ctx.R0 = ctx.R6;
            uint r4_34397852 = ctx.R4;
            uint imm_34397856_1 = 0U;
            uint add_34397856_1 = r4_34397852 + imm_34397856_1;
            ctx.N = (int)add_34397856_1 < 0;
            ctx.Z = add_34397856_1 == 0U;
            ctx.C = add_34397856_1 < r4_34397852;
            ctx.V = (int)((r4_34397852 ^ add_34397856_1) & (imm_34397856_1 ^ add_34397856_1)) < 0;
            ctx.R2 = add_34397856_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 34397849U;
            Recomp.PushActiveCall(34397848U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397848U)) return;
        resume_34397848:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397824U, 4, true);
            uint r6_34397848 = ctx.R6;
            uint imm_34397848 = 0U;
            uint add_34397848 = r6_34397848 + imm_34397848;
            ctx.C = add_34397848 < r6_34397848;
            ctx.V = (int)((r6_34397848 ^ add_34397848) & (imm_34397848 ^ add_34397848)) < 0;
            // FUN_0202D504 is called with the buffer in R0 and 0 in R1.
            ctx.R0 = add_34397848;
            imm_34397848 = 0U;
            ctx.N = (int)imm_34397848 < 0;
            ctx.Z = imm_34397848 == 0U;
            ctx.R1 = imm_34397848;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036U, true);
            ctx.R14 = 34397857U;
            Recomp.PushActiveCall(34397856U);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397856U)) return;
        resume_34397856:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397856U, 2, true);
            uint r0_34397856 = ctx.R0;
            ctx.Z = r0_34397856 == 0U;
            // A non-zero result from FUN_0202D504 skips the FUN_0200FD34 call by jumping to the
            // same label the resume path uses. A zero result calls FUN_0200FD34 with the buffer
            // and another constant.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397868U, true);
                goto resume_34397868;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397856U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34398052U);
            ctx.R1 = 34677425U;
            uint r6_34397852 = ctx.R6;
            uint imm_34397856_2 = 0U;
            uint add_34397856_2 = r6_34397852 + imm_34397856_2;
            ctx.N = (int)add_34397856_2 < 0;
            ctx.Z = add_34397856_2 == 0U;
            ctx.C = add_34397856_2 < r6_34397852;
            ctx.V = (int)((r6_34397852 ^ add_34397856_2) & (imm_34397856_2 ^ add_34397856_2)) < 0;
            ctx.R0 = add_34397856_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252U, true);
            ctx.R14 = 34397869U;
            Recomp.PushActiveCall(34397868U);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397868U)) return;
        resume_34397868:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397856U, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            // FUN_020CDCC8 gets the buffer in R0, object+172 in R1 and object+188 in R2.
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R1 + 172U;
            uint r2_34397864 = ctx.R2;
            uint imm_34397868 = 188U;
            uint add_34397868 = r2_34397864 + imm_34397868;
            ctx.N = (int)add_34397868 < 0;
            ctx.Z = add_34397868 == 0U;
            ctx.C = add_34397868 < r2_34397864;
            ctx.V = (int)((r2_34397864 ^ add_34397868) & (imm_34397868 ^ add_34397868)) < 0;
            ctx.R2 = add_34397868;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397384U, true);
            ctx.R14 = 34397883U;
            Recomp.PushActiveCall(34397882U);
            Funcs.FUN_020CDCC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397882U)) return;
        resume_34397882:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397856U, 3, true) + CPUTiming.FetchCycles(34397888U, 16, true) + CPUTiming.FetchCycles(34397920U, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 168U;
            // The result of FUN_020CDCC8 is stored in the word at object+168 and also stays in R0
            // as the first argument of FUN_0206BC34 below.
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = ctx.R5;
            // The halfwords at +176 and +182 are zeroed; then +182 is read back and copied to
            // +180, and +180 is read back and copied to +178. As a result, +178 and +180 end up
            // holding whatever +182 reads as after the zero store.
            ctx.R2 = 0U;
            ctx.R1 = ctx.R1 + 176U;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 182U;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 182U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 180U;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 180U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R5;
            uint r1_34397852_2 = ctx.R1;
            uint imm_34397856_4 = 178U;
            uint add_34397856_4 = r1_34397852_2 + imm_34397856_4;
            ctx.C = add_34397856_4 < r1_34397852_2;
            ctx.V = (int)((r1_34397852_2 ^ add_34397856_4) & (imm_34397856_4 ^ add_34397856_4)) < 0;
            ctx.R1 = add_34397856_4;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // R1 = 6 is the second argument of FUN_0206BC34; the move-style flag update gives N=0
            // and Z=0.
            uint r1_34397864 = 6U;
            ctx.N = (int)r1_34397864 < 0;
            ctx.Z = r1_34397864 == 0U;
            ctx.R1 = r1_34397864;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995828U, true);
            ctx.R14 = 34397933U;
            Recomp.PushActiveCall(34397932U);
            Funcs.FUN_0206BC34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397932U)) return;
        resume_34397932:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397920U, 10, true) + CPUTiming.FetchCycles(34397952U, 16, true) + CPUTiming.FetchCycles(34397984U, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 184U;
            // The result of FUN_0206BC34 goes to the word at object+184.
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            // Three read-modify-write passes clear bits 0, 1 and 2 (masks 1, 2, 4) of the halfword
            // at object+192, one bit per pass, and leave the other bits as read. For example,
            // 0x00FF becomes 0x00F8.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 1U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 4U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34398056U);
            ctx.R1 = 34576088U;
            // FUN_02029164 is called twice, first with object+24 and then with object+36, each
            // with its own constant in R1.
            uint r0_34397864 = ctx.R0;
            uint imm_34397868_1 = 24U;
            uint add_34397868_1 = r0_34397864 + imm_34397868_1;
            ctx.N = (int)add_34397868_1 < 0;
            ctx.Z = add_34397868_1 == 0U;
            ctx.C = add_34397868_1 < r0_34397864;
            ctx.V = (int)((r0_34397864 ^ add_34397868_1) & (imm_34397868_1 ^ add_34397868_1)) < 0;
            ctx.R0 = add_34397868_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724U, false);
            ctx.R14 = 34397997U;
            Recomp.PushActiveCall(34397996U);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34397996U)) return;
        resume_34397996:
            Scheduler.Cycles += CPUTiming.FetchCycles(34397984U, 5, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34398060U);
            ctx.R1 = 34576100U;
            uint r0_34397864_1 = ctx.R0;
            uint imm_34397868_2 = 36U;
            uint add_34397868_2 = r0_34397864_1 + imm_34397868_2;
            ctx.N = (int)add_34397868_2 < 0;
            ctx.Z = add_34397868_2 == 0U;
            ctx.C = add_34397868_2 < r0_34397864_1;
            ctx.V = (int)((r0_34397864_1 ^ add_34397868_2) & (imm_34397868_2 ^ add_34397868_2)) < 0;
            ctx.R0 = add_34397868_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724U, false);
            ctx.R14 = 34398007U;
            Recomp.PushActiveCall(34398006U);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398006U)) return;
        resume_34398006:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34397984U, 5, true) + CPUTiming.FetchCycles(34398016U, 14, true);
            // Two more passes clear bits 3 and 4 (masks 8 and 16) of the same halfword, so
            // together with the earlier passes bits 0–4 end up clear. For example, 0x00F8 becomes
            // 0x00E0.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 8U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 16U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Returns the object pointer in R0, with flags set from it as a move.
            uint r5_34398032 = ctx.R5;
            uint imm_34397856_5 = 0U;
            uint add_34397856_5 = r5_34398032 + imm_34397856_5;
            ctx.N = (int)add_34397856_5 < 0;
            ctx.Z = add_34397856_5 == 0U;
            ctx.C = add_34397856_5 < r5_34398032;
            ctx.V = (int)((r5_34398032 ^ add_34397856_5) & (imm_34397856_5 ^ add_34397856_5)) < 0;
            ctx.R0 = add_34397856_5;
            // Releases the 64-byte buffer, then reloads R4–R6 and the saved link value from the
            // four words pushed at entry.
            ctx.R13 = ctx.R13 + 64U;
            uint r13_34397856 = ctx.R13;
            uint addr_34397856 = r13_34397856;
            ctx.R4 = Memory.Read32(addr_34397856);
            ctx.R5 = Memory.Read32(addr_34397856 + 4U);
            ctx.R6 = Memory.Read32(addr_34397856 + 8U);
            uint lrv_34398042 = Memory.Read32(addr_34397856 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34397856, 4, false);
            ctx.R13 = r13_34397856 + 16U;
            // The jump cost is charged as Thumb or ARM according to bit 0 of the popped target.
            Scheduler.Cycles += CPUTiming.JumpCycles(lrv_34398042, (lrv_34398042 & 1) != 0);
            // A popped link value that differs from the entry return address is handled as a jump,
            // not a return. Address 34397868 re-enters the body at that label, and any other
            // address inside this routine's range raises a JumpError. Anything else goes through
            // IndirectJump and then TailJump, using the R14 value seen before the jump.
            if ((lrv_34398042 & ~1U) != retaddr_0208CDE8C) {
                if ((lrv_34398042 & ~1U) == 34397868U) goto resume_34397868;
                // Unsigned subtraction turns this into a single range test. Addresses 34397822 to
                // 34398063 map to 0..241 and throw, while an address below 34397822 wraps to a
                // large value and fails the test.
                if ((lrv_34398042 & ~1U) - 34397822U < 242U) throw Recomp.JumpError("FUN_020CDE7C", 34398042U, lrv_34398042);
                uint ctx_R14 = ctx.R14;
                Recomp.IndirectJump(ctx, lrv_34398042);
                Recomp.TailJump(ctx, ctx_R14, retaddr_0208CDE8C);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((lrv_34398042 & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Takes an object pointer in R0, keeps it in R4 across both callees, and returns it in R0.
        /// </summary>
        public static void FUN_020CDF70(RecompContext ctx)
        {
            Recomp.NoteEntry(34398064U);
            // The caller's return address with the Thumb bit cleared, checked against the popped
            // link value at exit.
            uint retaddr_0208CDF78 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34398072U)) goto resume_34398072;
                if (Recomp.TakePendingResume(34398092U)) goto resume_34398092;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34398048U, 4, true);
            Recomp.NoteBlock(ctx, 34398064U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34398064U);
            }
            // Pushes R4 and R14 upward from SP-8, charging the two words as one sequential burst;
            // the epilogue pops them from the same place.
            uint r13_34398064 = ctx.R13;
            uint addr_34398064 = r13_34398064 - 8U;
            Memory.Write32(addr_34398064, ctx.R4);
            Memory.Write32(addr_34398064 + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34398064, 2, true);
            ctx.R13 = r13_34398064 - 8U;
            uint r0_34398068 = ctx.R0;
            uint imm_34398080 = 0U;
            uint add_34398080 = r0_34398068 + imm_34398080;
            ctx.N = (int)add_34398080 < 0;
            ctx.Z = add_34398080 == 0U;
            ctx.C = add_34398080 < r0_34398068;
            ctx.V = (int)((r0_34398068 ^ add_34398080) & (imm_34398080 ^ add_34398080)) < 0;
            ctx.R4 = add_34398080;
            // FUN_0202B96C receives the object pointer still in R0, and the move-style flag update
            // clears C and V.
            Scheduler.Cycles += CPUTiming.JumpCycles(33732972U, true);
            ctx.R14 = 34398073U;
            Recomp.PushActiveCall(34398072U);
            Funcs.FUN_0202B96C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398072U)) return;
        resume_34398072:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398048U, 4, true) + CPUTiming.FetchCycles(34398080U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34398104U);
            // Stores a constant at offset 0 and ORs bit 1 (value 2) into the word at +100, keeping
            // its other bits; for example, 0x5 becomes 0x7. The word at +100 is read before the
            // store to offset 0.
            ctx.R0 = 34677772U;
            ctx.R1 = Loads.Word(ctx.R4 + 100U);
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 2U;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4 + 100U, ctx.R0);
            ctx.R0 = ctx.R4;
            uint r0_34398080 = ctx.R0;
            uint imm_34398084 = 132U;
            uint add_34398084 = r0_34398080 + imm_34398084;
            ctx.N = (int)add_34398084 < 0;
            ctx.Z = add_34398084 == 0U;
            ctx.C = add_34398084 < r0_34398080;
            ctx.V = (int)((r0_34398080 ^ add_34398084) & (imm_34398084 ^ add_34398084)) < 0;
            ctx.R0 = add_34398084;
            // This call charges a flat 2 cycles instead of JumpCycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 34398093U;
            Recomp.PushActiveCall(34398092U);
            // FUN_01FF865C receives object+132 in R0.
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398092U)) return;
        resume_34398092:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34398080U, 6, true);
            ctx.R0 = ctx.R4;
            // After FUN_01FF865C returns, the word at object+180 is set to 0.
            ctx.R1 = 0U;
            ctx.R0 = ctx.R0 + 180U;
            Memory.Write32(ctx.R0, ctx.R1);
            uint r4_34398080 = ctx.R4;
            uint r0_34398088 = 0U;
            uint add_34398088 = r4_34398080 + r0_34398088;
            ctx.N = (int)add_34398088 < 0;
            ctx.Z = add_34398088 == 0U;
            ctx.C = add_34398088 < r4_34398080;
            ctx.V = (int)((r4_34398080 ^ add_34398088) & (r0_34398088 ^ add_34398088)) < 0;
            ctx.R0 = add_34398088;
            // Reloads R4 and the saved link value from the two words pushed at entry, then
            // releases the 8 bytes.
            uint r13_34398080 = ctx.R13;
            uint addr_34398080 = r13_34398080;
            ctx.R4 = Memory.Read32(addr_34398080);
            uint lrv_34398104 = Memory.Read32(addr_34398080 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34398080, 2, false);
            ctx.R13 = r13_34398080 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(lrv_34398104, (lrv_34398104 & 1) != 0);
            // The same dispatch as FUN_020CDE7C's exit but with no in-body resume target.
            // Addresses 34398066 to 34398107 (42 values) raise a JumpError, and any other mismatch
            // goes through IndirectJump and TailJump.
            if ((lrv_34398104 & ~1U) != retaddr_0208CDF78) {
                if ((lrv_34398104 & ~1U) - 34398066U < 42U) throw Recomp.JumpError("FUN_020CDF70", 34398102U, lrv_34398104);
                uint ctx_R14 = ctx.R14;
                Recomp.IndirectJump(ctx, lrv_34398104);
                Recomp.TailJump(ctx, ctx_R14, retaddr_0208CDF78);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((lrv_34398104 & 1U) << 5), 0xFF);
        }
    }
}
