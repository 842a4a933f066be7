/*
 * Runs a set of small ARM9 Thumb routines on the shared RecompContext registers, the emulated
 * memory and the scheduler's Cycles counter; each method handles the routine at the address in its
 * name. Two routines store a fixed constant into the first word of the object passed in R0, walk a
 * chain of nodes linked through offset 8 while calling FUN_02027118 on each node, and return the
 * object. Three wrappers save R4 and LR, call FUN_0205799C and give R0 back unchanged. Two
 * routines add a constant offset to R0, and three only return. Every method charges fetch cycles
 * for its blocks and lets due events run, and routines that make calls can be re-entered at their
 * resume points.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores a fixed constant into word 0 of the object in R0. It then visits each node of the
        /// chain, starting from the object's word at offset 8: it saves the node's own offset-8
        /// link in R5, calls FUN_02027118 with the node in R0, and moves on to the saved link. It
        /// stops at a zero link and returns the object pointer in R0. R3, R4, R5 and LR are kept in
        /// a 16-byte stack frame. NoteEntry receives the routine's address in decimal: 33722356 is
        /// 0x02028FF4.
        /// </summary>
        public static void FUN_02028FF4(RecompContext ctx) {
            Recomp.NoteEntry(33722356u);
            // Entry return address with the Thumb bit cleared. The word popped for PC at the end
            // is compared with it to tell an ordinary return from any other jump.
            var _lr = ctx.R14 & ~1u;
            // A pending resume re-enters at a block start instead of the top: 0x02029000 (loop
            // body), 0x02029006 (just after the call) or 0x02029008 (loop test). These are given
            // here in decimal. The prologue is skipped then, so the code works on the frame and R4
            // left by the interrupted run.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33722368u)) goto L_02029000;
                if (Recomp.TakePendingResume(33722374u)) goto L_02029006;
                if (Recomp.TakePendingResume(33722376u)) goto L_02029008;
            }
            // Charges this block's fetch cost and records the block. If Cycles has reached
            // NextEvent, the scheduler handles due events before any register or memory change.
            Cycles += CPUTiming.FetchCycles(33722336, 6, true); Recomp.NoteBlock(ctx, 33722356u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722356u);
            // Pushes R3, R4, R5 and LR in ascending order from SP-16 to SP-4, then lowers SP by
            // 16. Example: SP 0x027E3F00 puts R3 at 0x027E3EF0 and LR at 0x027E3EFC.
            uint _tmp = ctx.R13;
            uint _addrSP = _tmp-16;
            Write32(_addrSP, ctx.R3);
            Write32(_addrSP+4, ctx.R4);
            Write32(_addrSP+8, ctx.R5);
            Write32(_addrSP+12, ctx.R14);
            // The cycle adjustment for the multi-word store is applied once, after all four words
            // are written.
            Cycles -= CPUTiming.SequentialSaving(_addrSP, 4, true);
            ctx.R13 = _tmp - 16u;
            // R4 keeps the object pointer through the loop so that it can be returned at the end.
            ctx.R4 = ctx.R0;
            // Charges the read of the literal word at 0x02029010 (33722384); the constant itself
            // is assigned directly.
            Cycles += CPUTiming.ReadWordCycles(33722384);
            ctx.R0 = 0x020FAC04u;
            Write32(ctx.R4, ctx.R0);
            // The first node is the object's word at offset 8. Control jumps straight to the loop
            // test, so a zero there skips the loop entirely.
            ctx.R0 = Loads.Word(ctx.R4+8u);
            Cycles += CPUTiming.JumpCycles(33722376, true);
            goto L_02029008;
            L_02029000:
            Cycles += CPUTiming.FetchCycles(33722368U, 3, true); Recomp.NoteBlock(ctx, 33722368u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722368u);
            // The next link is read before the call. The walk therefore continues from this saved
            // value, whatever FUN_02027118 does to the node.
            ctx.R5 = Loads.Word(ctx.R0+8u);
            Cycles += CPUTiming.JumpCycles(33714456, true);
            // The return address 0x02029006 has bit 0 set to mark a Thumb return. PushActiveCall
            // and PopActiveCall bracket the call with that same address.
            ctx.R14 = 0x02029007u;
            Recomp.PushActiveCall(33722374u);
            FUN_02027118(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, execution continues here only when
            // TryResumeAt accepts this return address. Otherwise the routine returns at once and
            // leaves registers and stack as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33722374u)) return;
            L_02029006:
            Cycles += CPUTiming.FetchCycles(33722368U, 1, true);
            // R0 becomes the link saved before the call, which is the next node to visit.
            ctx.R0 = ctx.R5;
            L_02029008:
            Cycles += CPUTiming.FetchCycles(33722368U, 2, true);
            // Compares R0 with zero and sets the flags as a subtraction would. With a zero
            // operand, C always ends set and V clear, so only Z decides the branch. Example: R0
            // 0x02100000 leaves Z clear and the body runs again, while R0 0 ends the walk.
            uint _l02 = ctx.R0;
            uint _r01 = 0u;
            uint _res03 = _l02 - _r01;
            ctx.N = _res03 >> 31 != 0u;
            ctx.Z = _res03 == 0u;
            ctx.C = _l02 >= _r01;
            ctx.V = (((_l02 ^ _r01) & (_l02 ^ _res03)) >> 31) != 0u;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(33722368, true);
                goto L_02029000;
            }
            // Copies R4 into R0 by adding zero. N and Z follow the value, and C and V are cleared.
            Cycles += 1 + CPUTiming.FetchCycles(33722368U, 2, true);
            uint _l04 = ctx.R4;
            uint _r03 = 0u;
            uint _res05 = _l04 + _r03;
            ctx.N = _res05 >> 31 != 0u;
            ctx.Z = _res05 == 0u;
            ctx.C = _res05 < _l04;
            ctx.V = (~(_l04 ^ _r03) & (_l04 ^ _res05)) >> 31 != 0u;
            ctx.R0 = _res05;
            // Pops R3, R4, R5 and the saved LR from the entry frame, then raises SP by 16. The
            // fourth word becomes the jump target rather than being written straight to PC.
            uint _addrSP1 = ctx.R13;
            uint _start = _addrSP1;
            ctx.R3 = Read32(_start);
            ctx.R4 = Read32(_start+4);
            ctx.R5 = Read32(_start+8);
            uint _t08 = Read32(_start+12);
            Cycles -= CPUTiming.SequentialSaving(_start, 4, false);
            ctx.R13 = _addrSP1 + 16u;
            Cycles += CPUTiming.JumpCycles(_t08, (_t08 & 1u) != 0u);
            // A target equal to the entry LR is the normal return and skips to the Thumb bit
            // update. Targets equal to the loop's two block starts are followed inside this
            // method.
            if ((_t08 & ~1u) == _lr) goto L_02029028;
            switch (_t08 & ~1u) {
                case 0x02029000u:
                    goto L_02029000;
                case 0x02029008u:
                    goto L_02029008;
            }
            // Any other target from 0x02028FF6 to 0x02029013 lies inside the body without being a
            // block start, so it raises a jump error. The unsigned subtraction wraps lower
            // addresses to huge values, so they fail the test. Example: 0x02029004 - 0x02028FF6 =
            // 0xE, which is below 0x1E, so it throws.
            if ((_t08 & ~1u) - 0x02028FF6u < 0x1Eu) throw Recomp.JumpError("FUN_02028FF4", 33722382u, _t08);
            // Targets outside the routine go through IndirectJump. TailJump then receives the R14
            // value held before that jump and the entry LR.
            uint _t8 = ctx.R14;
            Recomp.IndirectJump(ctx, _t08);
            Recomp.TailJump(ctx, _t8, _lr);
            L_02029028:
            ;
            // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t08>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Starts like FUN_02028FF4: it stores the constant into word 0 of the object in R0 and
        /// calls FUN_02027118 on each node of the offset-8 chain. After the walk it passes the
        /// object to FUN_0205799C. It then sets R0 back to the object, so the caller gets the
        /// object whatever that call leaves in R0.
        /// </summary>
        public static void FUN_02029014(RecompContext ctx) {
            Recomp.NoteEntry(33722388u);
            var _lr = ctx.R14 & ~1u;
            // There are four resume points: the loop body 0x02029020, after the first call
            // 0x02029026, the loop test 0x02029028, and after the second call 0x02029032.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33722400u)) goto L_02029020;
                if (Recomp.TakePendingResume(33722406u)) goto L_02029026;
                if (Recomp.TakePendingResume(33722408u)) goto L_02029028;
                if (Recomp.TakePendingResume(33722418u)) goto L_02029032;
            }
            Cycles += CPUTiming.FetchCycles(33722368U, 6, true); Recomp.NoteBlock(ctx, 33722388u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722388u);
            uint _tmp = ctx.R13;
            uint _addrSP = _tmp-16;
            Write32(_addrSP, ctx.R3);
            Write32(_addrSP+4, ctx.R4);
            Write32(_addrSP+8, ctx.R5);
            Write32(_addrSP+12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_addrSP, 4, true);
            ctx.R13 = _tmp - 16u;
            ctx.R4 = ctx.R0;
            // The literal word being charged sits at 0x02029038 (33722424).
            Cycles += CPUTiming.ReadWordCycles(33722424);
            ctx.R0 = 0x020FAC04u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4+8u);
            Cycles += CPUTiming.JumpCycles(33722408, true);
            goto L_02029028;
            L_02029020:
            Cycles += CPUTiming.FetchCycles(33722400U, 3, true); Recomp.NoteBlock(ctx, 33722400u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722400u);
            // The next link is saved before FUN_02027118 runs, as in the routine above.
            ctx.R5 = Loads.Word(ctx.R0+8u);
            Cycles += CPUTiming.JumpCycles(33714456, true);
            ctx.R14 = 0x02029027u;
            Recomp.PushActiveCall(33722406u);
            FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33722406u)) return;
            L_02029026:
            Cycles += CPUTiming.FetchCycles(33722400U, 1, true);
            ctx.R0 = ctx.R5;
            L_02029028:
            Cycles += CPUTiming.FetchCycles(33722400U, 2, true);
            uint _l010 = ctx.R0;
            uint _r09 = 0u;
            uint _res011 = _l010 - _r09;
            ctx.N = _res011 >> 31 != 0u;
            ctx.Z = _res011 == 0u;
            ctx.C = _l010 >= _r09;
            ctx.V = (((_l010 ^ _r09) & (_l010 ^ _res011)) >> 31) != 0u;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(33722400, true);
                goto L_02029020;
            }
            Cycles += CPUTiming.FetchCycles(33722400U, 3, true);
            // R4 holds the object pointer set at entry, and it goes to FUN_0205799C in R0.
            uint _l012 = ctx.R4;
            uint _r011 = 0u;
            uint _res013 = _l012 + _r011;
            ctx.N = _res013 >> 31 != 0u;
            ctx.Z = _res013 == 0u;
            ctx.C = _res013 < _l012;
            ctx.V = (~(_l012 ^ _r011) & (_l012 ^ _res013)) >> 31 != 0u;
            ctx.R0 = _res013;
            Cycles += CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = 0x02029033u;
            Recomp.PushActiveCall(33722418u);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            // Same unwind check as for the first call, here against the return address 0x02029032.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33722418u)) return;
            L_02029032:
            Cycles += 1 + CPUTiming.FetchCycles(33722400U, 2, true);
            // R0 is reloaded from R4, which replaces whatever FUN_0205799C returned.
            uint _l014 = ctx.R4;
            uint _r013 = 0u;
            uint _res015 = _l014 + _r013;
            ctx.N = _res015 >> 31 != 0u;
            ctx.Z = _res015 == 0u;
            ctx.C = _res015 < _l014;
            ctx.V = (~(_l014 ^ _r013) & (_l014 ^ _res015)) >> 31 != 0u;
            ctx.R0 = _res015;
            uint _addrSP1 = ctx.R13;
            uint _start = _addrSP1;
            ctx.R3 = Read32(_start);
            ctx.R4 = Read32(_start+4);
            ctx.R5 = Read32(_start+8);
            uint _t016 = Read32(_start+12);
            Cycles -= CPUTiming.SequentialSaving(_start, 4, false);
            ctx.R13 = _addrSP1 + 16u;
            Cycles += CPUTiming.JumpCycles(_t016, (_t016 & 1u) != 0u);
            // A target equal to the entry LR ends normally. The in-body block starts 0x02029020
            // and 0x02029028 loop locally.
            if ((_t016 & ~1u) == _lr) goto L_0202905E;
            switch (_t016 & ~1u) {
                case 0x02029020u:
                    goto L_02029020;
                case 0x02029028u:
                    goto L_02029028;
            }
            // The error range runs from 0x02029016 to 0x0202903B, which includes the literal word
            // at 0x02029038.
            if ((_t016 & ~1u) - 0x02029016u < 0x26u) throw Recomp.JumpError("FUN_02029014", 33722420u, _t016);
            uint _t017 = ctx.R14;
            Recomp.IndirectJump(ctx, _t016);
            Recomp.TailJump(ctx, _t017, _lr);
            L_0202905E:
            ;
            // The Thumb bit comes from the popped return address, as in FUN_02028FF4.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t016>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Adds 44 to R0 with full flag updates and returns through LR. Example: R0 0x02100000
        /// gives 0x0210002C with C and V clear. C is set only when the sum wraps, as with
        /// 0xFFFFFFE0, which gives 0x0C.
        /// </summary>
        public static void FUN_0202903C(RecompContext ctx) {
            Recomp.NoteEntry(33722428u);
            var _lr = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(33722400U, 2, true); Recomp.NoteBlock(ctx, 33722428u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722428u);
            uint _l018 = ctx.R0;
            uint _r017 = 44u;
            uint _res019 = _l018 + _r017;
            ctx.N = _res019 >> 31 != 0u;
            ctx.Z = _res019 == 0u;
            ctx.C = _res019 < _l018;
            ctx.V = (~(_l018 ^ _r017) & (_l018 ^ _res019)) >> 31 != 0u;
            ctx.R0 = _res019;
            uint _t020 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_t020, (_t020 & 1u) != 0u);
            if ((_t020 & ~1u) == _lr) goto L_0202904C;
            // Only 0x0202903E, the routine's second halfword, passes this test once bit 0 is
            // masked off, so only that target raises a jump error.
            if ((_t020 & ~1u) - 0x0202903Eu < 2u) throw Recomp.JumpError("FUN_0202903C", 33722430u, _t020);
            uint _t21 = ctx.R14;
            Recomp.IndirectJump(ctx, _t020);
            Recomp.TailJump(ctx, _t21, _lr);
            L_0202904C:
            ;
            // On this path R14 is still the jump target, so its bit 0 sets the Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_0205799C with the object in R0 and returns the same pointer in R0, keeping it
        /// in R4 across the call. R4 and LR are saved in an 8-byte frame.
        /// </summary>
        public static void FUN_02029040(RecompContext ctx) {
            Recomp.NoteEntry(33722432u);
            var _lr = ctx.R14 & ~1u;
            // The only resume point is 0x02029048, just after the call. When it is taken, the push
            // and the call are skipped, and the code continues with the R4 and frame left by the
            // interrupted run.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33722440u)) {
                Cycles += CPUTiming.FetchCycles(33722432U, 4, true); Recomp.NoteBlock(ctx, 33722432u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722432u);
                uint _tmp = ctx.R13;
                uint _addrSP = _tmp-8;
                Write32(_addrSP, ctx.R4);
                Write32(_addrSP+4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_addrSP, 2, true);
                ctx.R13 = _tmp - 8u;
                uint _l022 = ctx.R0;
                uint _r021 = 0u;
                uint _res023 = _l022 + _r021;
                ctx.N = _res023 >> 31 != 0u;
                ctx.Z = _res023 == 0u;
                ctx.C = _res023 < _l022;
                ctx.V = (~(_l022 ^ _r021) & (_l022 ^ _res023)) >> 31 != 0u;
                // Adding zero copies R0 into R4. The flags set here are overwritten again after
                // the call.
                ctx.R4 = _res023;
                Cycles += CPUTiming.JumpCycles(33913244, true);
                ctx.R14 = 0x02029049u;
                Recomp.PushActiveCall(33722440u);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33722440u)) return;
            }
            // Copies R4 back into R0 as the result, which clears C and V.
            Cycles += 1 + CPUTiming.FetchCycles(33722432U, 2, true);
            uint _l024 = ctx.R4;
            uint _r023 = 0u;
            uint _res025 = _l024 + _r023;
            ctx.N = _res025 >> 31 != 0u;
            ctx.Z = _res025 == 0u;
            ctx.C = _res025 < _l024;
            ctx.V = (~(_l024 ^ _r023) & (_l024 ^ _res025)) >> 31 != 0u;
            ctx.R0 = _res025;
            // Pops R4 and the saved LR, then raises SP by 8.
            uint _addrSP1 = ctx.R13;
            uint _start = _addrSP1;
            ctx.R4 = Read32(_start);
            uint _t026 = Read32(_start+4);
            Cycles -= CPUTiming.SequentialSaving(_start, 2, false);
            ctx.R13 = _addrSP1 + 8u;
            Cycles += CPUTiming.JumpCycles(_t026, (_t026 & 1u) != 0u);
            if ((_t026 & ~1u) == _lr) goto L_0202904C;
            // Targets from 0x02029042 to 0x0202904B lie inside the routine and are errors. For
            // example, 0x0202904A gives 8, which is below 0xA.
            if ((_t026 & ~1u) - 0x02029042u < 0xAu) throw Recomp.JumpError("FUN_02029040", 33722442u, _t026);
            uint _t27 = ctx.R14;
            Recomp.IndirectJump(ctx, _t026);
            Recomp.TailJump(ctx, _t27, _lr);
            L_0202904C:
            ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t026>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Returns at once through LR and leaves registers and flags untouched. Only one
        /// instruction's fetch cost is charged.
        /// </summary>
        public static void FUN_0202904C(RecompContext ctx) {
            Recomp.NoteEntry(33722444u);
            var _lr = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(33722432U, 1, true); Recomp.NoteBlock(ctx, 33722444u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722444u);
            uint _t028 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_t028, (_t028 & 1u) != 0u);
            // Any target other than the entry LR goes straight to IndirectJump.
            if ((_t028 & ~1u) == _lr) goto L_0202905C;
            uint _t29 = ctx.R14;
            Recomp.IndirectJump(ctx, _t028);
            Recomp.TailJump(ctx, _t29, _lr);
            L_0202905C:
            ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Same wrapper as FUN_02029040: R0 goes to FUN_0205799C and comes back unchanged through
        /// R4. The resume point is 0x02029058.
        /// </summary>
        public static void FUN_02029050(RecompContext ctx) {
            Recomp.NoteEntry(33722448u);
            var _lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33722456u)) {
                Cycles += CPUTiming.FetchCycles(33722432U, 4, true); Recomp.NoteBlock(ctx, 33722448u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722448u);
                uint _tmp = ctx.R13;
                uint _addrSP = _tmp-8;
                Write32(_addrSP, ctx.R4);
                Write32(_addrSP+4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_addrSP, 2, true);
                ctx.R13 = _tmp - 8u;
                uint _l030 = ctx.R0;
                uint _r029 = 0u;
                uint _res031 = _l030 + _r029;
                ctx.N = _res031 >> 31 != 0u;
                ctx.Z = _res031 == 0u;
                ctx.C = _res031 < _l030;
                ctx.V = (~(_l030 ^ _r029) & (_l030 ^ _res031)) >> 31 != 0u;
                ctx.R4 = _res031;
                Cycles += CPUTiming.JumpCycles(33913244, true);
                ctx.R14 = 0x02029059u;
                Recomp.PushActiveCall(33722456u);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33722456u)) return;
            }
            Cycles += 1 + CPUTiming.FetchCycles(33722432U, 2, true);
            uint _l032 = ctx.R4;
            uint _r031 = 0u;
            uint _res033 = _l032 + _r031;
            ctx.N = _res033 >> 31 != 0u;
            ctx.Z = _res033 == 0u;
            ctx.C = _res033 < _l032;
            ctx.V = (~(_l032 ^ _r031) & (_l032 ^ _res033)) >> 31 != 0u;
            ctx.R0 = _res033;
            uint _addrSP1 = ctx.R13;
            uint _start = _addrSP1;
            ctx.R4 = Read32(_start);
            uint _t034 = Read32(_start+4);
            Cycles -= CPUTiming.SequentialSaving(_start, 2, false);
            ctx.R13 = _addrSP1 + 8u;
            Cycles += CPUTiming.JumpCycles(_t034, (_t034 & 1u) != 0u);
            if ((_t034 & ~1u) == _lr) goto L_0202905C;
            // The in-body error range here is 0x02029052 to 0x0202905B.
            if ((_t034 & ~1u) - 0x02029052u < 0xAu) throw Recomp.JumpError("FUN_02029050", 33722458u, _t034);
            uint _t35 = ctx.R14;
            Recomp.IndirectJump(ctx, _t034);
            Recomp.TailJump(ctx, _t35, _lr);
            L_0202905C:
            ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t034>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// A plain return through LR, like FUN_0202904C.
        /// </summary>
        public static void FUN_0202905C(RecompContext ctx) {
            Recomp.NoteEntry(33722460u);
            var _lr = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(33722432U, 1, true); Recomp.NoteBlock(ctx, 33722460u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722460u);
            uint _t036 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_t036, (_t036 & 1u) != 0u);
            if ((_t036 & ~1u) == _lr) goto L_0202906C;
            uint _t37 = ctx.R14;
            Recomp.IndirectJump(ctx, _t036);
            Recomp.TailJump(ctx, _t37, _lr);
            L_0202906C:
            ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Another copy of the same wrapper, with its resume point at 0x02029068 after the call to
        /// FUN_0205799C.
        /// </summary>
        public static void FUN_02029060(RecompContext ctx) {
            Recomp.NoteEntry(33722464u);
            var _lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33722472u)) {
                Cycles += CPUTiming.FetchCycles(33722464U, 4, true); Recomp.NoteBlock(ctx, 33722464u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722464u);
                uint _tmp = ctx.R13;
                uint _addrSP = _tmp-8;
                Write32(_addrSP, ctx.R4);
                Write32(_addrSP+4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_addrSP, 2, true);
                ctx.R13 = _tmp - 8u;
                uint _l038 = ctx.R0;
                uint _r037 = 0u;
                uint _res039 = _l038 + _r037;
                ctx.N = _res039 >> 31 != 0u;
                ctx.Z = _res039 == 0u;
                ctx.C = _res039 < _l038;
                ctx.V = (~(_l038 ^ _r037) & (_l038 ^ _res039)) >> 31 != 0u;
                ctx.R4 = _res039;
                Cycles += CPUTiming.JumpCycles(33913244, true);
                ctx.R14 = 0x02029069u;
                Recomp.PushActiveCall(33722472u);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33722472u)) return;
            }
            Cycles += 1 + CPUTiming.FetchCycles(33722464U, 2, true);
            uint _l040 = ctx.R4;
            uint _r039 = 0u;
            uint _res041 = _l040 + _r039;
            ctx.N = _res041 >> 31 != 0u;
            ctx.Z = _res041 == 0u;
            ctx.C = _res041 < _l040;
            ctx.V = (~(_l040 ^ _r039) & (_l040 ^ _res041)) >> 31 != 0u;
            ctx.R0 = _res041;
            uint _addrSP1 = ctx.R13;
            uint _start = _addrSP1;
            ctx.R4 = Read32(_start);
            uint _t042 = Read32(_start+4);
            Cycles -= CPUTiming.SequentialSaving(_start, 2, false);
            ctx.R13 = _addrSP1 + 8u;
            Cycles += CPUTiming.JumpCycles(_t042, (_t042 & 1u) != 0u);
            if ((_t042 & ~1u) == _lr) goto L_0202906C;
            // The in-body error range here is 0x02029062 to 0x0202906B.
            if ((_t042 & ~1u) - 0x02029062u < 0xAu) throw Recomp.JumpError("FUN_02029060", 33722474u, _t042);
            uint _t43 = ctx.R14;
            Recomp.IndirectJump(ctx, _t042);
            Recomp.TailJump(ctx, _t43, _lr);
            L_0202906C:
            ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t042>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// Adds 232 (0xE8) to R0, setting flags as FUN_0202903C does with 44, then returns through
        /// LR. Example: R0 0x02100000 yields 0x021000E8.
        /// </summary>
        public static void FUN_0202906C(RecompContext ctx) {
            Recomp.NoteEntry(33722476u);
            var _lr = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(33722464U, 2, true); Recomp.NoteBlock(ctx, 33722476u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722476u);
            uint _l044 = ctx.R0;
            uint _r043 = 232u;
            uint _res045 = _l044 + _r043;
            ctx.N = _res045 >> 31 != 0u;
            ctx.Z = _res045 == 0u;
            ctx.C = _res045 < _l044;
            ctx.V = (~(_l044 ^ _r043) & (_l044 ^ _res045)) >> 31 != 0u;
            ctx.R0 = _res045;
            uint _t046 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_t046, (_t046 & 1u) != 0u);
            if ((_t046 & ~1u) == _lr) goto L_0202907C;
            // Only 0x0202906E lies in the body, so only that target raises a jump error.
            if ((_t046 & ~1u) - 0x0202906Eu < 2u) throw Recomp.JumpError("FUN_0202906C", 33722478u, _t046);
            uint _t47 = ctx.R14;
            Recomp.IndirectJump(ctx, _t046);
            Recomp.TailJump(ctx, _t47, _lr);
            L_0202907C:
            ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14>>0) & 0x00000001u) << 5), 255);
        }

        /// <summary>
        /// A plain return through LR that leaves R0 and the flags unchanged.
        /// </summary>
        public static void FUN_02029070(RecompContext ctx) {
            Recomp.NoteEntry(33722480u);
            var _lr = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(33722464U, 1, true); Recomp.NoteBlock(ctx, 33722480u); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33722480u);
            uint _t048 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_t048, (_t048 & 1u) != 0u);
            if ((_t048 & ~1u) == _lr) goto L_0202908C;
            uint _t49 = ctx.R14;
            Recomp.IndirectJump(ctx, _t048);
            Recomp.TailJump(ctx, _t49, _lr);
            L_0202908C:
            ;
            // The Thumb state after the return follows bit 0 of LR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14>>0) & 0x00000001u) << 5), 255);
        }

    }
}
