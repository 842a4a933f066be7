/*
 * Runs the guest routine at 0x0205F37C on the shared RecompContext. It pushes R4–R7 and LR,
 * reserves 84 bytes of locals, fills a buffer at SP+20 through calls that use its register
 * arguments, and may replace the caller's stack argument. Depending on what FUN_0202D504 returns,
 * it gets R4 from FUN_02026998 and writes 460 or 184, then 1, into what FUN_02026E04 returns. When
 * R4 is non-zero it fills fields at offsets from R4 through direct calls and, on the 184 route,
 * three indirect calls through a table pointer stored at R4+28. All routes end with FUN_020339F4
 * and an epilogue that dispatches on the popped PC. Cycles grows at every block, and each call's
 * return point doubles as a resume label.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry for guest address 0x0205F37C. Arguments arrive in R0–R3 plus one word on the
        /// caller's stack, read later at SP+104. The method hands back control through the popped
        /// LR value rather than a C# return value, and all state travels through ctx, Cycles and
        /// the scheduler's resume bookkeeping.
        /// </summary>
        public static void FUN_0205F37C(RecompContext ctx) {
            NoteEntry(0x0205f37cu);
            // LR with bit 0 cleared. Bit 0 only marks Thumb state, so masking it lets the epilogue
            // compare the popped PC against this value in either state; for example 0x02001235
            // becomes 0x02001234.
            var returnTarget = ctx.R14 & 0xfffffffeu;
            // When a resume is pending, control jumps straight to the label for the resume address
            // and skips the prologue, so the frame at ctx.R13 and the saved R4–R7 are used as they
            // already stand. Each listed address is either a call's return point or a branch
            // target in this routine. If none matches, execution falls through into a normal
            // entry.
            if (HasPendingResume) {
                if (TakePendingResume(0x0205f392u)) {
                    goto lbl_0205f392;
                }
                if (TakePendingResume(0x0205f394u)) {
                    goto lbl_0205f394;
                }
                if (TakePendingResume(0x0205f39cu)) {
                    goto lbl_0205f39c;
                }
                if (TakePendingResume(0x0205f3aeu)) {
                    goto lbl_0205f3ae;
                }
                if (TakePendingResume(0x0205f3b0u)) {
                    goto lbl_0205f3b0;
                }
                if (TakePendingResume(0x0205f3b6u)) {
                    goto lbl_0205f3b6;
                }
                if (TakePendingResume(0x0205f3c2u)) {
                    goto lbl_0205f3c2;
                }
                if (TakePendingResume(0x0205f3cau)) {
                    goto lbl_0205f3ca;
                }
                if (TakePendingResume(0x0205f3dcu)) {
                    goto lbl_0205f3dc;
                }
                if (TakePendingResume(0x0205f3e4u)) {
                    goto lbl_0205f3e4;
                }
                if (TakePendingResume(0x0205f3eau)) {
                    goto lbl_0205f3ea;
                }
                if (TakePendingResume(0x0205f3feu)) {
                    goto lbl_0205f3fe;
                }
                if (TakePendingResume(0x0205f406u)) {
                    goto lbl_0205f406;
                }
                if (TakePendingResume(0x0205f426u)) {
                    goto lbl_0205f426;
                }
                if (TakePendingResume(0x0205f432u)) {
                    goto lbl_0205f432;
                }
                if (TakePendingResume(0x0205f452u)) {
                    goto lbl_0205f452;
                }
                if (TakePendingResume(0x0205f466u)) {
                    goto lbl_0205f466;
                }
                if (TakePendingResume(0x0205f48cu)) {
                    goto lbl_0205f48c;
                }
                if (TakePendingResume(0x0205f496u)) {
                    goto lbl_0205f496;
                }
                if (TakePendingResume(0x0205f4b8u)) {
                    goto lbl_0205f4b8;
                }
                if (TakePendingResume(0x0205f4c4u)) {
                    goto lbl_0205f4c4;
                }
                if (TakePendingResume(0x0205f4cau)) {
                    goto lbl_0205f4ca;
                }
                if (TakePendingResume(0x0205f4ccu)) {
                    goto lbl_0205f4cc;
                }
                if (TakePendingResume(0x0205f4d4u)) {
                    goto lbl_0205f4d4;
                }
                if (TakePendingResume(0x0205f4dcu)) {
                    goto lbl_0205f4dc;
                }
                if (TakePendingResume(0x0205f4e2u)) {
                    goto lbl_0205f4e2;
                }
                if (TakePendingResume(0x0205f4f0u)) {
                    goto lbl_0205f4f0;
                }
                if (TakePendingResume(0x0205f4fau)) {
                    goto lbl_0205f4fa;
                }
                if (TakePendingResume(0x0205f504u)) {
                    goto lbl_0205f504;
                }
                if (TakePendingResume(0x0205f58cu)) {
                    goto lbl_0205f58c;
                }
                if (TakePendingResume(0x0205f594u)) {
                    goto lbl_0205f594;
                }
                if (TakePendingResume(0x0205f5d8u)) {
                    goto lbl_0205f5d8;
                }
                if (TakePendingResume(0x0205f5e2u)) {
                    goto lbl_0205f5e2;
                }
                if (TakePendingResume(0x0205f5e8u)) {
                    goto lbl_0205f5e8;
                }
                if (TakePendingResume(0x0205f5fau)) {
                    goto lbl_0205f5fa;
                }
                if (TakePendingResume(0x0205f63au)) {
                    goto lbl_0205f63a;
                }
                if (TakePendingResume(0x0205f66au)) {
                    goto lbl_0205f66a;
                }
                if (TakePendingResume(0x0205f676u)) {
                    goto lbl_0205f676;
                }
                if (TakePendingResume(0x0205f680u)) {
                    goto lbl_0205f680;
                }
                if (TakePendingResume(0x0205f68au)) {
                    goto lbl_0205f68a;
                }
            }
            // Charges the fetches of the entry block before any of its work runs. NoteBlock
            // records the block, and pending scheduler events are serviced once the running cycle
            // count reaches NextEvent.
            Cycles += FetchCycles(0x0205f360u, 0x2, true) + FetchCycles(0x0205f380u, 0x7, true);
            NoteBlock(ctx, 0x0205f37cu);
            if (Cycles >= NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0205f37cu);
            }
            // Pushes R4–R7 and LR as five words below the caller's SP, lowest register at the
            // lowest address, as a Thumb PUSH lays them out. SequentialSaving then adjusts Cycles
            // for the burst of sequential stores, and the epilogue pops from the same layout.
            var stack = ctx.R13;
            var saveBase = stack - 20u;
            Write32(saveBase, ctx.R4);
            Write32(saveBase + 4u, ctx.R5);
            Write32(saveBase + 8u, ctx.R6);
            Write32(saveBase + 12u, ctx.R7);
            Write32(saveBase + 16u, ctx.R14);
            Cycles -= SequentialSaving(saveBase, 5, true);
            ctx.R13 = stack - 20u;
            // Reserves 84 bytes below the saved registers, for a 104-byte frame. SP+0 and SP+4
            // hold outgoing stack arguments, SP+8 and SP+12 keep the incoming R0 and R3, and SP+16
            // is a scratch word. The area from SP+20 up to the saved registers at SP+84 is a local
            // buffer, and SP+104 is the caller's first stack argument.
            ctx.R13 = ctx.R13 - 84u;
            // The incoming R2 is kept in R4 and R1 in R5. R0 and R3 go to the stack because their
            // registers are overwritten by the calls below.
            ctx.R4 = ctx.R2;
            Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R5 = ctx.R1;
            Write32(ctx.R13 + 12u, ctx.R3);
            {
                // Signed comparison of the incoming R2 with 100. N equals V exactly when R2 >= 100
                // as a signed value, which takes the branch to 0x0205F392. For example R2 = 150
                // selects 0x020FFA55, while R2 = 5 or any negative value selects 0x020FFA3D.
                var lhs = ctx.R4;
                var rhs = 100u;
                var diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            }
            // R0 points at the local buffer for the call at 0x0205F394. It is set before the
            // branch because neither path changes it.
            ctx.R0 = ctx.R13 + 20u;
            if (ctx.N == ctx.V) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f392u, true);
            }
            else {
                Cycles += FetchCycles(0x0205f380u, 0x2, true);
                Cycles += ReadWordCycles(0x0205f690u);
                ctx.R1 = 0x020ffa3du;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f394u, true);
                goto lbl_0205f394;
            }
        // Reached only when the incoming R2 is 100 or more, or on resume; it loads the second
        // address and falls into the shared call.
        lbl_0205f392:
            Cycles += FetchCycles(0x0205f380u, 0x1, true);
            Cycles += ReadWordCycles(0x0205f694u);
            ctx.R1 = 0x020ffa55u;
        // Both paths meet here with R1 holding the chosen address. FUN_0200FBC4 receives the
        // buffer in R0, that address in R1, the incoming R1 in R2 and the incoming R2 in R3.
        lbl_0205f394:
            Cycles += FetchCycles(0x0205f380u, 0x4, true);
            ctx.R2 = ctx.R5;
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R3 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200fbc4u, true);
            // R14 holds the return address with bit 0 set, marking Thumb state. PushActiveCall
            // records the return point, the same address without bit 0, for the duration of the
            // call.
            ctx.R14 = 0x0205f39du;
            PushActiveCall(0x0205f39cu);
            FUN_0200FBC4(ctx);
            PopActiveCall();
            // After each call, if an unwind is in progress and this return point is not the place
            // to resume, the method returns at once without running the epilogue, leaving the
            // frame and saved registers on the stack. Otherwise execution continues at the label
            // below.
            if (IsUnwinding && !TryResumeAt(0x0205f39cu)) {
                return;
            }
        // Tests the caller's stack argument at SP+104 against 0xFFFFFFFF, built as ~0. Any other
        // value skips ahead. A value of -1 is replaced by the result of FUN_0205F358, called with
        // 0x0212151C and 0, and that result is stored back into the caller's slot so that the
        // later read at SP+104 sees it.
        lbl_0205f39c:
            Cycles += FetchCycles(0x0205f380u, 0x2, true) + FetchCycles(0x0205f3a0u, 0x3, true);
            ctx.R0 = 0u;
            ctx.R1 = Word(ctx.R13 + 104u);
            ctx.R0 = ~ctx.R0;
            {
                var lhs = ctx.R1;
                var rhs = ctx.R0;
                var diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            }
            if (!ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f3b0u, true);
                goto lbl_0205f3b0;
            }
            Cycles += FetchCycles(0x0205f3a0u, 0x4, true);
            Cycles += ReadWordCycles(0x0205f698u);
            ctx.R0 = 0x0212151cu;
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f358u, true);
            ctx.R14 = 0x0205f3afu;
            PushActiveCall(0x0205f3aeu);
            FUN_0205F358(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3aeu)) {
                return;
            }
        lbl_0205f3ae:
            Cycles += FetchCycles(0x0205f3a0u, 0x1, true);
            Write32(ctx.R13 + 104u, ctx.R0);
        // FUN_0200FD20 is given the buffer, and its R0 result is kept in R4. The next call
        // receives the buffer address plus that result, so it starts at that offset; a result of
        // 12, for example, makes it start at SP+32.
        lbl_0205f3b0:
            Cycles += FetchCycles(0x0205f3a0u, 0x3, true);
            ctx.R0 = ctx.R13 + 20u;
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x0205f3b7u;
            PushActiveCall(0x0205f3b6u);
            FUN_0200FD20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3b6u)) {
                return;
            }
        lbl_0205f3b6:
            Cycles += FetchCycles(0x0205f3a0u, 0x5, true) + FetchCycles(0x0205f3c0u, 0x1, true);
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R13 + 20u;
            Cycles += ReadWordCycles(0x0205f69cu);
            ctx.R1 = 0x020ffa23u;
            {
                var lhs = ctx.R0;
                var rhs = ctx.R4;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x0205f3c3u;
            PushActiveCall(0x0205f3c2u);
            FUN_0200FD34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3c2u)) {
                return;
            }
        // FUN_0202D504 receives the buffer and 0. A zero result sends control to 0x0205F4CC, the
        // 184 route, and any other value continues on the 460 route. R0 is reset to the buffer
        // before the branch because the 0x0205F4CC route adds R4 to it.
        lbl_0205f3c2:
            Cycles += FetchCycles(0x0205f3c0u, 0x4, true);
            ctx.R0 = ctx.R13 + 20u;
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202d504u, true);
            ctx.R14 = 0x0205f3cbu;
            PushActiveCall(0x0205f3cau);
            FUN_0202D504(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3cau)) {
                return;
            }
        lbl_0205f3ca:
            Cycles += FetchCycles(0x0205f3c0u, 0x3, true);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var diff = lhs - rhs;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            }
            ctx.R0 = ctx.R13 + 20u;
            if (ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f4ccu, true);
                goto lbl_0205f4cc;
            }
            // Non-zero route: FUN_0202E420 gets the buffer, the word at 0x0219C078+80, and 0 in R2
            // and R3. Its result is kept in R7 for FUN_0202FB38, the halfword update at R7+10 and
            // the later FUN_0202F410 call.
            Cycles += FetchCycles(0x0205f3c0u, 0x6, true);
            Cycles += ReadWordCycles(0x0205f6a0u);
            ctx.R1 = 0x0219c078u;
            ctx.R2 = 0u;
            ctx.R1 = Word(ctx.R1 + 80u);
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R3 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e420u, true);
            ctx.R14 = 0x0205f3ddu;
            PushActiveCall(0x0205f3dcu);
            FUN_0202E420(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3dcu)) {
                return;
            }
        lbl_0205f3dc:
            Cycles += FetchCycles(0x0205f3c0u, 0x2, true) + FetchCycles(0x0205f3e0u, 0x2, true);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R7 = sum;
            }
            Cycles += ReadWordCycles(0x0205f6a4u);
            // 0xFFFFFE34 is -460 in two's complement. FUN_02026998 receives it, and its result is
            // held in R4 and passed on unchanged in R0 to FUN_02026E04.
            ctx.R0 = 0xfffffe34u;
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0205f3e5u;
            PushActiveCall(0x0205f3e4u);
            FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3e4u)) {
                return;
            }
        lbl_0205f3e4:
            Cycles += FetchCycles(0x0205f3e0u, 0x3, true);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R4 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026e04u, true);
            ctx.R14 = 0x0205f3ebu;
            PushActiveCall(0x0205f3eau);
            FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3eau)) {
                return;
            }
        lbl_0205f3ea:
            Cycles += FetchCycles(0x0205f3e0u, 0x7, true);
            // 0x73 << 2 is 460. The values 460 and 1 are stored in the first two words at the
            // pointer FUN_02026E04 returned. R5 keeps 460 for the offsets derived below, and R6
            // keeps 1, which is later passed as a stack argument and may be cleared to 0.
            ctx.R5 = 0x73u;
            ctx.R5 = ctx.R5 << 2;
            ctx.R6 = 1u;
            Write32(ctx.R0, ctx.R5);
            Write32(ctx.R0 + 4u, ctx.R6);
            // A zero R4 from FUN_02026998 skips every write into the block and goes to 0x0205F4C4,
            // which still calls FUN_0202F410 with R7 before the common exit.
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f4c4u, true);
                goto lbl_0205f4c4;
            }
            Cycles += FetchCycles(0x0205f3e0u, 0x3, true);
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // With a non-zero R4 the block is set up. FUN_0205F6E0 gets R4, then FUN_0202F99C gets
            // R4+0x1C.
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f6e0u, true);
            ctx.R14 = 0x0205f3ffu;
            PushActiveCall(0x0205f3feu);
            FUN_0205F6E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f3feu)) {
                return;
            }
        lbl_0205f3fe:
            Cycles += FetchCycles(0x0205f3e0u, 0x1, true) + FetchCycles(0x0205f400u, 0x3, true);
            ctx.R0 = ctx.R4;
            {
                var lhs = ctx.R0;
                var rhs = 0x1cu;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202f99cu, true);
            ctx.R14 = 0x0205f407u;
            PushActiveCall(0x0205f406u);
            FUN_0202F99C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f406u)) {
                return;
            }
        lbl_0205f406:
            Cycles += FetchCycles(0x0205f400u, 0xd, true) + FetchCycles(0x0205f420u, 0x3, true);
            // Stores three fixed addresses at R4+0, R4+28 and R4+52. It then sets bit 5 (value 32)
            // of the halfword at R7+10 and keeps its other bits; for example 0x0003 becomes
            // 0x0023.
            Cycles += ReadWordCycles(0x0205f6a8u);
            ctx.R0 = 0x02100190u;
            ctx.R2 = 0u;
            Write32(ctx.R4, ctx.R0);
            Cycles += ReadWordCycles(0x0205f6acu);
            ctx.R0 = 0x021001b0u;
            Write32(ctx.R4 + 28u, ctx.R0);
            Cycles += ReadWordCycles(0x0205f6b0u);
            ctx.R0 = 0x021001dcu;
            Write32(ctx.R4 + 52u, ctx.R0);
            ctx.R1 = Halfword(ctx.R7 + 10u);
            ctx.R0 = 32u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R7 + 10u, (ushort)(ctx.R0));
            // FUN_0202FB38 receives R4+28 and the R7 value that FUN_0202E420 returned.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 28u;
            {
                var lhs = ctx.R7;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202fb38u, true);
            ctx.R14 = 0x0205f427u;
            PushActiveCall(0x0205f426u);
            FUN_0202FB38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f426u)) {
                return;
            }
        lbl_0205f426:
            Cycles += FetchCycles(0x0205f420u, 0x6, true);
            // 460 - 12 = 448, so FUN_02029164 is called with R4+448 and the incoming R0 saved at
            // SP+8.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 - 12u;
            ctx.R1 = Word(ctx.R13 + 8u);
            {
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02029164u, false);
            ctx.R14 = 0x0205f433u;
            PushActiveCall(0x0205f432u);
            FUN_02029164(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f432u)) {
                return;
            }
        lbl_0205f432:
            Cycles += FetchCycles(0x0205f420u, 0x7, true) + FetchCycles(0x0205f440u, 0x9, true);
            // R5 becomes R4 + 28 + (460 - 108) = R4 + 380. This is the base for the writes and
            // calls that follow.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 28u;
            ctx.R5 = ctx.R5 - 108u;
            ctx.R5 = ctx.R0 + ctx.R5;
            // The caller's stack argument is shifted right arithmetically by 4 and used as an
            // index into 4-byte entries of two signed halfwords at 0x020DDBF8. An argument of 0x35
            // gives index 3, so R1 is read from table+12 and R2 from table+14. A negative argument
            // gives a negative index; -16, for example, reads at table-4.
            ctx.R0 = Word(ctx.R13 + 104u);
            Cycles += ReadWordCycles(0x0205f6b4u);
            ctx.R3 = 0x020ddbf8u;
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            ctx.R2 = ctx.R0 << 1;
            ctx.R1 = ctx.R2 << 1;
            ctx.R2 = ctx.R2 + 1u;
            ctx.R2 = ctx.R2 << 1;
            ctx.R1 = SignedHalfword(ctx.R3 + ctx.R1);
            ctx.R2 = SignedHalfword(ctx.R3 + ctx.R2);
            {
                var lhs = ctx.R5;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // This call is charged a flat 2 cycles instead of a JumpCycles lookup. FUN_01FF87CC
            // receives R5, with the two table values in R1 and R2.
            Cycles += 2;
            ctx.R14 = 0x0205f453u;
            PushActiveCall(0x0205f452u);
            FUN_01FF87CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f452u)) {
                return;
            }
        lbl_0205f452:
            Cycles += FetchCycles(0x0205f440u, 0x7, true) + FetchCycles(0x0205f460u, 0x3, true);
            // 32 << 7 is 4096 (0x1000). It is kept at SP+16 for reuse and stored at SP+0 as the
            // stack argument of FUN_01FF877C. That call gets R5 in both R0 and R1, 4096 in R2 and
            // 0xFFFFF000 (-4096) in R3.
            ctx.R0 = 32u;
            ctx.R0 = ctx.R0 << 7;
            Write32(ctx.R13 + 16u, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            ctx.R2 = Word(ctx.R13 + 16u);
            Cycles += ReadWordCycles(0x0205f6b8u);
            ctx.R3 = 0xfffff000u;
            ctx.R0 = ctx.R5;
            {
                var lhs = ctx.R5;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
            }
            Cycles += 2;
            ctx.R14 = 0x0205f467u;
            PushActiveCall(0x0205f466u);
            FUN_01FF877C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f466u)) {
                return;
            }
        lbl_0205f466:
            Cycles += FetchCycles(0x0205f460u, 0xd, true) + FetchCycles(0x0205f480u, 0x6, true);
            // Writes three words into the R5 area: 32 << 14 = 0x80000 at +36, 6 << 16 = 0x60000 at
            // +40, and 15 << 12 = 0xF000 at +44.
            ctx.R0 = 32u;
            ctx.R0 = ctx.R0 << 14;
            Write32(ctx.R5 + 36u, ctx.R0);
            ctx.R0 = 6u;
            ctx.R0 = ctx.R0 << 16;
            Write32(ctx.R5 + 40u, ctx.R0);
            ctx.R0 = 15u;
            ctx.R0 = ctx.R0 << 12;
            Write32(ctx.R5 + 44u, ctx.R0);
            // Sets up FUN_020302FC with R4+52, 0, 0 and 4096 (from SP+16) in registers, plus stack
            // arguments 0 at SP+0 and R6 (1) at SP+4.
            ctx.R0 = 0u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R3 = Word(ctx.R13 + 16u);
            {
                var lhs = ctx.R0;
                var rhs = 52u;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = 0u;
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R2 = value;
            }
            Write32(ctx.R13 + 4u, ctx.R6);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020302fcu, true);
            ctx.R14 = 0x0205f48du;
            PushActiveCall(0x0205f48cu);
            FUN_020302FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f48cu)) {
                return;
            }
        lbl_0205f48c:
            Cycles += FetchCycles(0x0205f480u, 0x4, true);
            // R6 is cleared to 0 when the word at 0x020FF90C+40 is zero and stays 1 otherwise. The
            // result feeds the bit written at 0x0205F496.
            Cycles += ReadWordCycles(0x0205f6bcu);
            ctx.R0 = 0x020ff90cu;
            ctx.R0 = Word(ctx.R0 + 40u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f496u, true);
            }
            else {
                Cycles += FetchCycles(0x0205f480u, 0x1, true);
                ctx.R6 = 0u;
            }
        // Replaces bit 2 of the halfword at R4+52+36 = R4+88 with bit 0 of R6. The shifts by 16
        // keep R6's low half, << 31 isolates bit 0 at the top, and >> 29 moves it to bit 2. So R6
        // = 1 yields 4, and R6 = 0 yields 0.
        lbl_0205f496:
            Cycles += FetchCycles(0x0205f480u, 0x5, true) + FetchCycles(0x0205f4a0u, 0xc, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 52u;
            ctx.R0 = Halfword(ctx.R1 + 36u);
            ctx.R2 = 4u;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = ctx.R6 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 31;
            ctx.R2 = ctx.R2 >> 29;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R1 + 36u, (ushort)(ctx.R0));
            // FUN_02027068 is then called with R4+0x1C, 3 and 1.
            ctx.R0 = ctx.R4;
            {
                var lhs = ctx.R0;
                var rhs = 0x1cu;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = 3u;
            {
                var value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R2 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02027068u, true);
            ctx.R14 = 0x0205f4b9u;
            PushActiveCall(0x0205f4b8u);
            FUN_02027068(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4b8u)) {
                return;
            }
        // Reloads the incoming R3 from SP+12 and sign-extends its low 16 bits with a left shift by
        // 16 and an arithmetic right shift by 16. For example 0x0001FFFF becomes 0xFFFFFFFF (-1),
        // and 0x00007FFF stays 32767. FUN_0205F6F4 receives R4 and that value.
        lbl_0205f4b8:
            Cycles += FetchCycles(0x0205f4a0u, 0x4, true) + FetchCycles(0x0205f4c0u, 0x2, true);
            ctx.R1 = Word(ctx.R13 + 12u);
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = ctx.R1 << 16;
            {
                var value = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f6f4u, true);
            ctx.R14 = 0x0205f4c5u;
            PushActiveCall(0x0205f4c4u);
            FUN_0205F6F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4c4u)) {
                return;
            }
        // Reached after the set-up above, or directly when R4 was zero. FUN_0202F410 gets R7, and
        // control then joins the common exit at 0x0205F680.
        lbl_0205f4c4:
            Cycles += FetchCycles(0x0205f4c0u, 0x3, true);
            {
                var lhs = ctx.R7;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202f410u, true);
            ctx.R14 = 0x0205f4cbu;
            PushActiveCall(0x0205f4cau);
            FUN_0202F410(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4cau)) {
                return;
            }
        lbl_0205f4ca:
            Cycles += FetchCycles(0x0205f4c0u, 0x1, true);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f680u, true);
            goto lbl_0205f680;
        // Zero-result route of FUN_0202D504. R0 still holds the buffer address and R4 still holds
        // the FUN_0200FD20 result, so FUN_0200FD34 is called at the same buffer offset as the
        // earlier call, this time with 0x020FFA6C in R1.
        lbl_0205f4cc:
            Cycles += FetchCycles(0x0205f4c0u, 0x4, true);
            Cycles += ReadWordCycles(0x0205f6c0u);
            ctx.R1 = 0x020ffa6cu;
            {
                var lhs = ctx.R0;
                var rhs = ctx.R4;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x0205f4d5u;
            PushActiveCall(0x0205f4d4u);
            FUN_0200FD34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4d4u)) {
                return;
            }
        lbl_0205f4d4:
            Cycles += FetchCycles(0x0205f4c0u, 0x4, true);
            // 0 - 184 yields 0xFFFFFF48, which is -184. As on the other route, FUN_02026998 gets
            // this value, its result goes to R4, and FUN_02026E04 follows with that result in R0.
            ctx.R0 = 0u;
            {
                var lhs = ctx.R0;
                var rhs = 184u;
                var diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                ctx.R0 = diff;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0205f4ddu;
            PushActiveCall(0x0205f4dcu);
            FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4dcu)) {
                return;
            }
        lbl_0205f4dc:
            Cycles += FetchCycles(0x0205f4c0u, 0x2, true) + FetchCycles(0x0205f4e0u, 0x1, true);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R4 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026e04u, true);
            ctx.R14 = 0x0205f4e3u;
            PushActiveCall(0x0205f4e2u);
            FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4e2u)) {
                return;
            }
        lbl_0205f4e2:
            Cycles += FetchCycles(0x0205f4e0u, 0x6, true);
            // Stores 184 and 1 in the first two words of FUN_02026E04's result. R6 = 1 is used
            // below for the word at R5+104, the word at R5+144 and the bit at R4+180.
            ctx.R1 = 184u;
            ctx.R6 = 1u;
            Write32(ctx.R0, ctx.R1);
            Write32(ctx.R0 + 4u, ctx.R6);
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var diff = lhs - rhs;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            }
            if (!ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f4f0u, true);
            }
            else {
                Cycles += FetchCycles(0x0205f4e0u, 0x1, true);
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f680u, true);
                goto lbl_0205f680;
            }
        // Reads R7 from 0x0219C078+80, the same word the other route passes to FUN_0202E420, and
        // runs FUN_0205F6E0 on R4. It then keeps R5 = R4+0x1C as the base for FUN_0202B040 and the
        // field writes that follow.
        lbl_0205f4f0:
            Cycles += FetchCycles(0x0205f4e0u, 0x5, true);
            Cycles += ReadWordCycles(0x0205f6a0u);
            ctx.R0 = 0x0219c078u;
            ctx.R7 = Word(ctx.R0 + 80u);
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f6e0u, true);
            ctx.R14 = 0x0205f4fbu;
            PushActiveCall(0x0205f4fau);
            FUN_0205F6E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f4fau)) {
                return;
            }
        lbl_0205f4fa:
            Cycles += FetchCycles(0x0205f4e0u, 0x3, true) + FetchCycles(0x0205f500u, 0x2, true);
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 0x1cu;
            {
                var lhs = ctx.R5;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202b040u, true);
            ctx.R14 = 0x0205f505u;
            PushActiveCall(0x0205f504u);
            FUN_0202B040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f504u)) {
                return;
            }
        // Initialises fields relative to R5 = R4+28. Two fixed addresses go to R4+28 and R5+92,
        // zeros go to R5+108 and R5+116, and then the halfword at R5+96 (R3+4) is updated.
        lbl_0205f504:
            Cycles += FetchCycles(0x0205f500u, 0xe, true) + FetchCycles(0x0205f520u, 0x10, true) + FetchCycles(0x0205f540u, 0x10, true) + FetchCycles(0x0205f560u, 0x10, true) + FetchCycles(0x0205f580u, 0x6, true);
            Cycles += ReadWordCycles(0x0205f6c4u);
            ctx.R0 = 0x020fc4e8u;
            ctx.R3 = ctx.R5;
            Write32(ctx.R4 + 28u, ctx.R0);
            Cycles += ReadWordCycles(0x0205f6c8u);
            ctx.R0 = 0x020fade0u;
            ctx.R3 = ctx.R3 + 92u;
            Write32(ctx.R5 + 92u, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R5 + 108u, ctx.R0);
            Write32(ctx.R5 + 116u, ctx.R0);
            // The halfword at R5+96 is rewritten in three steps. First bit 3 is cleared. Next, bit
            // 2 is replaced by bit 3 of the same halfword: << 28 >> 31 extracts it and << 31 >> 29
            // places it. Last, bits 0–1 are replaced by bit 2 via << 29 >> 31, masked with 3. Each
            // step reads back what the one before wrote, so the copied bits are those just cleared
            // and bits 0 to 3 all end at zero; 0x00FF becomes 0x00F0.
            ctx.R1 = Halfword(ctx.R3 + 4u);
            ctx.R0 = 8u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write16(ctx.R3 + 4u, (ushort)(ctx.R1));
            ctx.R0 = Halfword(ctx.R3 + 4u);
            ctx.R1 = 4u;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 96u;
            ctx.R1 = Halfword(ctx.R1);
            ctx.R1 = ctx.R1 << 28;
            ctx.R1 = ctx.R1 >> 31;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 29;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R3 + 4u, (ushort)(ctx.R0));
            ctx.R2 = Halfword(ctx.R3 + 4u);
            ctx.R0 = 3u;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 96u;
            ctx.R0 = Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 29;
            ctx.R1 = ctx.R0 >> 31;
            ctx.R0 = 3u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R3 + 4u, (ushort)(ctx.R0));
            // R6 << 12 stores 4096 at R5+104, since R6 is 1 here. R5+100, R5+112, R5+124 and the
            // halfword at R5+98 are zeroed, and 1 goes to R5+144.
            ctx.R0 = 0u;
            Write32(ctx.R5 + 100u, ctx.R0);
            ctx.R0 = ctx.R6 << 12;
            Write32(ctx.R5 + 104u, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = ctx.R5;
            Write32(ctx.R5 + 112u, ctx.R0);
            ctx.R1 = ctx.R1 + 98u;
            Write16(ctx.R1, (ushort)(ctx.R0));
            Write32(ctx.R5 + 124u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144u;
            Write32(ctx.R0, ctx.R6);
            // Copies the words at 0x020FF90C+68 and 0x020FF90C+32 into R5+132 and R5+136, and
            // zeroes R5+140.
            Cycles += ReadWordCycles(0x0205f6bcu);
            ctx.R1 = 0x020ff90cu;
            ctx.R0 = ctx.R5;
            ctx.R2 = Word(ctx.R1 + 68u);
            ctx.R0 = ctx.R0 + 132u;
            Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R1 = Word(ctx.R1 + 32u);
            ctx.R0 = ctx.R0 + 136u;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 140u;
            ctx.R0 = 0u;
            Write32(ctx.R1, ctx.R0);
            // FUN_0202B080 receives R5+84 and 0, and FUN_020290C0 then receives R5+56.
            ctx.R0 = ctx.R5;
            {
                var lhs = ctx.R0;
                var rhs = 84u;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202b080u, true);
            ctx.R14 = 0x0205f58du;
            PushActiveCall(0x0205f58cu);
            FUN_0202B080(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f58cu)) {
                return;
            }
        lbl_0205f58c:
            Cycles += FetchCycles(0x0205f580u, 0x4, true);
            ctx.R0 = ctx.R5;
            {
                var lhs = ctx.R0;
                var rhs = 56u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020290c0u, false);
            ctx.R14 = 0x0205f595u;
            PushActiveCall(0x0205f594u);
            FUN_020290C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f594u)) {
                return;
            }
        lbl_0205f594:
            Cycles += FetchCycles(0x0205f580u, 0x6, true) + FetchCycles(0x0205f5a0u, 0x10, true) + FetchCycles(0x0205f5c0u, 0xc, true);
            // Zeroes R5+80, then updates the word at R5+148 by clearing bit 0 and setting bit 1;
            // for example 0x5 becomes 0x6. R5 is left pointing at R5+148 itself, and R1 keeps the
            // value 2 for the store to R4+168 below.
            ctx.R0 = 0u;
            Write32(ctx.R5 + 80u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R5 = ctx.R5 + 148u;
            Write32(ctx.R5, ctx.R0);
            // Replaces the addresses at R4+0 and R4+28 with two new ones. These writes come before
            // the indirect calls because those calls find their targets through the word at R4+28.
            Cycles += ReadWordCycles(0x0205f6ccu);
            ctx.R0 = 0x021001ecu;
            ctx.R2 = ctx.R13 + 20u;
            Write32(ctx.R4, ctx.R0);
            Cycles += ReadWordCycles(0x0205f6d0u);
            ctx.R0 = 0x0210020cu;
            ctx.R3 = ctx.R6;
            Write32(ctx.R4 + 28u, ctx.R0);
            ctx.R0 = ctx.R4;
            // R4+168 is the same word as R5+140, zeroed above while R5 was R4+28; it now receives
            // 2.
            ctx.R0 = ctx.R0 + 168u;
            Write32(ctx.R0, ctx.R1);
            // Arguments for the first indirect call: R0 = R4+28, R1 = R7, R2 = the buffer at
            // SP+20, R3 = R6 (1), and 0 as the stack argument at SP+0.
            ctx.R0 = 0u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 28u;
            ctx.R5 = Word(ctx.R0);
            {
                var lhs = ctx.R7;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
            }
            // The target is the word at offset 48 of the table whose address was just stored at
            // R4+28, which is 0x0210020C. LookupFunc maps the target address to a handler, and bit
            // 0 of the target selects Thumb timing. Unlike the direct calls, indirect calls are
            // not wrapped in PushActiveCall and PopActiveCall, though the same unwinding check
            // follows.
            ctx.R5 = Word(ctx.R5 + 48u);
            {
                var target = ctx.R5;
                ctx.R14 = 0x0205f5d9u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0x0205f5d9u;
                LookupFunc(target).Invoke(ctx);
            }
            if (IsUnwinding && !TryResumeAt(0x0205f5d8u)) {
                return;
            }
        // Second indirect call: R0 = R4+28, and the target is the word at offset 40 of the same
        // table. R1 is overwritten with the target, and the other argument registers are left as
        // the first call left them.
        lbl_0205f5d8:
            Cycles += FetchCycles(0x0205f5c0u, 0x4, true) + FetchCycles(0x0205f5e0u, 0x1, true);
            ctx.R0 = ctx.R4;
            {
                var lhs = ctx.R0;
                var rhs = 28u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 40u);
            {
                var target = ctx.R1;
                ctx.R14 = 0x0205f5e3u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0x0205f5e3u;
                LookupFunc(target).Invoke(ctx);
            }
            if (IsUnwinding && !TryResumeAt(0x0205f5e2u)) {
                return;
            }
        // FUN_02029164 receives the R0 that the indirect call left and the incoming R0 from SP+8.
        lbl_0205f5e2:
            Cycles += FetchCycles(0x0205f5e0u, 0x3, true);
            ctx.R1 = Word(ctx.R13 + 8u);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02029164u, false);
            ctx.R14 = 0x0205f5e9u;
            PushActiveCall(0x0205f5e8u);
            FUN_02029164(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f5e8u)) {
                return;
            }
        // Follows the pointer at R4+148 and tests bits 10–14 of the word it points to: << 17 drops
        // bits 15–31 and >> 27 keeps five bits. R6 stays 1 only when that field equals 3, as in a
        // word of 0x0C00; any other value clears R6.
        lbl_0205f5e8:
            Cycles += FetchCycles(0x0205f5e0u, 0x8, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 << 17;
            ctx.R0 = ctx.R0 >> 27;
            ctx.Z = ctx.R0 - 3u == 0u;
            if (ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f5fau, true);
            }
            else {
                Cycles += FetchCycles(0x0205f5e0u, 0x1, true);
                ctx.R6 = 0u;
            }
        // Replaces bit 8 of the halfword at R4+180 with R6's bit 0; << 31 then >> 23 lands it at
        // bit 8, giving 0x100 or 0. The halfword is then read back and that bit is tested to
        // decide whether the next block runs.
        lbl_0205f5fa:
            Cycles += FetchCycles(0x0205f5e0u, 0x3, true) + FetchCycles(0x0205f600u, 0x10, true) + FetchCycles(0x0205f620u, 0x2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            ctx.R2 = Halfword(ctx.R0);
            Cycles += ReadWordCycles(0x0205f6d4u);
            ctx.R0 = 0xfffffeffu;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R2 = ctx.R6 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 31;
            ctx.R2 = ctx.R2 >> 23;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            Write16(ctx.R0, (ushort)(ctx.R2));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            ctx.R0 = Halfword(ctx.R0);
            ctx.R1 = ctx.R1 + 180u;
            ctx.R0 = ctx.R0 << 23;
            {
                var value = ctx.R0 >> 31;
                ctx.Z = value == 0u;
                ctx.R0 = value;
            }
            if (ctx.Z) {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f63au, true);
            }
            else {
                // Runs only when bit 8 is set. Bits 10–15 of the halfword at R4+180 are replaced
                // by the low six bits of the halfword at offset 20 of the object R4+148 points to.
                // << 26 keeps six bits at the top and >> 16 lands them at bit 10, so 0x25 becomes
                // 0x9400.
                Cycles += FetchCycles(0x0205f620u, 0xb, true);
                ctx.R2 = Halfword(ctx.R1);
                Cycles += ReadWordCycles(0x0205f6d8u);
                ctx.R0 = 0xffff03ffu;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + 148u;
                ctx.R2 = Word(ctx.R2);
                ctx.R2 = Halfword(ctx.R2 + 20u);
                ctx.R2 = ctx.R2 << 26;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 | ctx.R2;
                Write16(ctx.R1, (ushort)(ctx.R0));
            }
        // Clears bit 9 of the halfword at R4+180, then replaces its low byte with 5; for example
        // 0x03FF becomes 0x0105.
        lbl_0205f63a:
            Cycles += FetchCycles(0x0205f620u, 0x3, true) + FetchCycles(0x0205f640u, 0x10, true) + FetchCycles(0x0205f660u, 0x5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            ctx.R1 = Halfword(ctx.R0);
            Cycles += ReadWordCycles(0x0205f6dcu);
            ctx.R0 = 0xfffffdffu;
            ctx.R2 = 1u;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = 255u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 5u;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180u;
            Write16(ctx.R0, (ushort)(ctx.R1));
            // FUN_0205F714 receives R4+120, 0, and R2 = 1, which was set before the halfword
            // updates and left unchanged.
            ctx.R0 = ctx.R4;
            {
                var lhs = ctx.R0;
                var rhs = 120u;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f714u, true);
            ctx.R14 = 0x0205f66bu;
            PushActiveCall(0x0205f66au);
            FUN_0205F714(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f66au)) {
                return;
            }
        // Same call as at 0x0205F4B8: FUN_0205F6F4 gets R4 and the incoming R3 sign-extended from
        // 16 bits.
        lbl_0205f66a:
            Cycles += FetchCycles(0x0205f660u, 0x6, true);
            ctx.R1 = Word(ctx.R13 + 12u);
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = ctx.R1 << 16;
            {
                var value = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = value;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205f6f4u, true);
            ctx.R14 = 0x0205f677u;
            PushActiveCall(0x0205f676u);
            FUN_0205F6F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f676u)) {
                return;
            }
        lbl_0205f676:
            Cycles += FetchCycles(0x0205f660u, 0x5, true);
            // R4 advances to R4+0x1C, and the third indirect call goes through the word at offset
            // 44 of the table stored there. The epilogue restores R4 from the stack after this.
            ctx.R4 = ctx.R4 + 0x1cu;
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 44u);
            {
                var target = ctx.R1;
                ctx.R14 = 0x0205f681u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0x0205f681u;
                LookupFunc(target).Invoke(ctx);
            }
            if (IsUnwinding && !TryResumeAt(0x0205f680u)) {
                return;
            }
        // Common exit for all three routes. FUN_020339F4 receives the word at 0x0219C078+80 and 0.
        lbl_0205f680:
            Cycles += FetchCycles(0x0205f680u, 0x5, true);
            Cycles += ReadWordCycles(0x0205f6a0u);
            ctx.R0 = 0x0219c078u;
            {
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            ctx.R0 = Word(ctx.R0 + 80u);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020339f4u, true);
            ctx.R14 = 0x0205f68bu;
            PushActiveCall(0x0205f68au);
            FUN_020339F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205f68au)) {
                return;
            }
        // Releases the 84-byte local area and pops R4–R7 plus the saved LR as the next PC, using
        // the prologue's layout. SequentialSaving again adjusts Cycles for the five sequential
        // loads.
        lbl_0205f68a:
            Cycles += 1 + FetchCycles(0x0205f680u, 0x2, true);
            ctx.R13 = ctx.R13 + 84u;
            var frame = ctx.R13;
            ctx.R4 = Read32(frame);
            ctx.R5 = Read32(frame + 4u);
            ctx.R6 = Read32(frame + 8u);
            ctx.R7 = Read32(frame + 12u);
            var popped = Read32(frame + 16u);
            Cycles -= SequentialSaving(frame, 5, false);
            ctx.R13 = frame + 20u;
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
            // A popped address equal to the entry LR, ignoring bit 0, is an ordinary return.
            if ((popped & 0xfffffffeu) == returnTarget) {
                goto lbl_return;
            }
            // Otherwise, a popped address that is one of this routine's branch targets continues
            // at that label. Return points of calls are not in this list.
            switch (popped & 0xfffffffeu) {
                case 0x0205f392u: goto lbl_0205f392;
                case 0x0205f394u: goto lbl_0205f394;
                case 0x0205f3b0u: goto lbl_0205f3b0;
                case 0x0205f496u: goto lbl_0205f496;
                case 0x0205f4c4u: goto lbl_0205f4c4;
                case 0x0205f4ccu: goto lbl_0205f4cc;
                case 0x0205f4f0u: goto lbl_0205f4f0;
                case 0x0205f5d8u: goto lbl_0205f5d8;
                case 0x0205f5e2u: goto lbl_0205f5e2;
                case 0x0205f5fau: goto lbl_0205f5fa;
                case 0x0205f63au: goto lbl_0205f63a;
                case 0x0205f680u: goto lbl_0205f680;
            }
            // 0x0205F37E plus 0x362 is 0x0205F6E0, where FUN_0205F6E0 begins. An address inside
            // that range with no label has no place to continue, so it raises a jump error.
            if (((popped & 0xfffffffeu) - 0x0205f37eu) < 0x362u) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205F37C", 0x0205f68cu, popped);
            }
            // Any other address is followed with IndirectJump, and TailJump then carries on toward
            // the LR value captured on entry.
            var returnAddress = ctx.R14;
            IndirectJump(ctx, popped);
            TailJump(ctx, returnAddress, returnTarget);
        // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the popped address. A return to
        // an odd address resumes in Thumb state, and an even one in ARM state.
        lbl_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((popped & 0x00000001u) << 5), 255);
        }
    }
}
