/*
 * Three routines run emulated code with cycle accounting. Each one adds fetch cycles per block,
 * services scheduler events when the count reaches the next event, and on exit routes by the
 * return address. FUN_02092158 copies nine 4-byte entries from a fixed table onto its stack. When
 * R1 is 13, it calls FUN_020920D0 once per entry until one call returns something other than
 * 0xFFFFFFFF. FUN_020920D0 uses its record index to pick a 598-byte block, tests slots 4 to 8, and
 * calls two routines on stack buffers; on a match it writes two bytes into the record. Resume
 * labels let a routine re-enter after an unwinding call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {

        /// <summary>
        /// Computes R0 + R1*4 and loads into R0 the word 24 bytes past that sum; the flags stay as
        /// the ADD set them. Example: R0 = 0x1000 and R1 = 3 give a load from 0x1000 + 12 + 24 =
        /// 0x1024.
        /// </summary>
        public static void FUN_020920C8(RecompContext ctx) {
            Recomp.NoteEntry(34152648u);
            // ret is the caller's return address with the Thumb bit cleared; the exit code
            // compares the branch target against it to tell a plain return from a jump.
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020920C0u, 4, true);
            Recomp.NoteBlock(ctx, 34152648u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152648u);
            ctx.R1 = ctx.R1 << 2;
            uint termAdd = ctx.R0;
            uint termAdd2 = ctx.R1;
            uint result = termAdd + termAdd2;
            ctx.N = (result & 0x80000000) > 0;
            ctx.Z = result == 0;
            // The 32-bit sum wraps below the first operand exactly when there is a carry out.
            ctx.C = (termAdd > result);
            // V is set only when both operands have the same sign and the result's sign differs
            // from it.
            ctx.V = ((~(termAdd ^ termAdd2)) & (termAdd ^ result) & 0x80000000) > 0;
            ctx.R0 = result;
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            uint targetAddr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
            if ((targetAddr & ~1u) != ret) {
                // The unsigned subtraction makes any address below 0x020920CA wrap to a large
                // value, so only 0x020920CA to 0x020920CF raise JumpError.
                if ((targetAddr & ~1u) - 0x020920CAu < 6) throw Recomp.JumpError("FUN_020920C8", 0x020920CEu, targetAddr);
                uint t0 = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddr);
                Recomp.TailJump(ctx, t0, ret);
            }
            // CPSR bit 5, the Thumb state bit, takes bit 0 of the return address; every other bit
            // is kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Looks for a slot from 4 to 8 whose checks pass and whose lookup halfword equals R1. On
        /// success it stores the low byte of R2 and 0xFF into record R0 and returns the slot
        /// number; otherwise it returns 0xFFFFFFFF.
        /// </summary>
        public static void FUN_020920D0(RecompContext ctx) {
            Recomp.NoteEntry(34152656u);
            uint ret = ctx.R14 & ~1u;
            // When resuming after an unwinding call, execution jumps to the label of the recorded
            // address and skips the prologue, so the frame built earlier stays in use.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020920F2u)) goto L0;
                if (Recomp.TakePendingResume(0x02092110u)) goto L1;
                if (Recomp.TakePendingResume(0x02092116u)) goto L2;
                if (Recomp.TakePendingResume(0x0209211Eu)) goto L3;
                if (Recomp.TakePendingResume(0x02092136u)) goto L4;
                if (Recomp.TakePendingResume(0x02092138u)) goto L5;
                if (Recomp.TakePendingResume(0x02092140u)) goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020920C0u, 8, true) + CPUTiming.FetchCycles(0x020920E0u, 9, true);
            Recomp.NoteBlock(ctx, 34152656u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152656u);
            // Pushes R3 to R7 and LR as a 24-byte block below SP, lowest register at the lowest
            // address; the epilogue pops the same six words in the same order.
            uint t0 = ctx.R13;
            uint t1 = t0 - 24u;
            Memory.Write32(t1, ctx.R3);
            Memory.Write32((t1) + 4, ctx.R4);
            Memory.Write32((t1) + 8, ctx.R5);
            Memory.Write32((t1) + 12, ctx.R6);
            Memory.Write32((t1) + 16, ctx.R7);
            Memory.Write32((t1) + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 6, true);
            ctx.R13 -= 24;
            // The 40 bytes of locals hold the caller's R2 at [SP], buffers at SP+4 and SP+24 for
            // the two calls below, and a zero word at SP+36.
            ctx.R13 -= 40;
            ctx.R7 = ctx.R1;
            ctx.R5 = ctx.R0;
            // R5 becomes R0*176, the byte offset of the record; for example, R0 = 3 gives 528.
            ctx.R1 = 176;
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02092144u);
            ctx.R0 = 35282666;
            unchecked {
                uint _mtmp10 = ctx.R1;
                uint _mtmp11 = ctx.R5;
                uint _mresult12 = _mtmp10 * _mtmp11;
                ctx.R5 = _mresult12;
            }
            // The signed halfword at the start of the record picks a 598-byte block: R6 = 35265420
            // + h*598. For example, h = 2 gives 35266616.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02092148u);
            ctx.R0 = 598;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209214Cu);
            ctx.R2 = 35265420;
            unchecked {
                uint _mtmp15 = ctx.R1;
                uint _mtmp16 = ctx.R0;
                uint _mresult17 = _mtmp15 * _mtmp16;
                ctx.R0 = _mresult17;
            }
            ctx.R6 = ctx.R2 + ctx.R0;
            ctx.R0 = 0;
            Memory.Write32((ctx.R13) + 36, ctx.R0);
            // The jump enters at the bound test, so slots 4, 5, 6, 7 and 8 are tried in that
            // order.
            ctx.R4 = 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092138u, true);
            goto L5;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020920E0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020920F2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020920F2u);
            ctx.R0 = 20;
            unchecked {
                uint _mtmp20 = ctx.R4;
                uint _mtmp21 = ctx.R0;
                uint _mresult22 = _mtmp20 * _mtmp21;
                ctx.R0 = _mresult22;
            }
            // A slot entry starts at R6 + R4*20, and its fields are read at offsets 20, 26, 28 and
            // 34; for slot 4 the first halfword is at R6 + 100.
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R0 + 20);
            uint tmp0 = ctx.R1;
            ctx.Z = tmp0 == 0;
            // A zero halfword at offset 20 skips the slot.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092136u, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020920E0u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092100u, 2, true);
            ctx.R2 = Memory.Read8(ctx.R0 + 26);
            uint tmp1 = ctx.R2;
            uint tmp2 = 100;
            ctx.C = tmp1 >= tmp2;
            // A byte at offset 26 that is 100 or more skips the slot (unsigned compare through the
            // carry flag).
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092136u, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092100u, 3, true);
            ctx.R2 = Memory.Read8(ctx.R0 + 28);
            uint tmp3 = ctx.R2;
            uint tmp4 = 1;
            uint tmp5 = tmp3 - tmp4;
            ctx.N = (tmp5 & 0x80000000) > 0;
            ctx.Z = tmp5 == 0;
            ctx.C = tmp3 >= tmp4;
            ctx.V = ((tmp3 ^ tmp4) & (tmp3 ^ tmp5) & 0x80000000) > 0;
            // Comparing with 1 sets carry when the byte at offset 28 is nonzero, and such slots go
            // straight to the lookup. When that byte is zero, the slot is used only if the
            // halfword at offset 34 is also zero.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092110u, true); goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092100u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R0 + 34);
            uint tmp9 = ctx.R0;
            uint tmp10 = 0;
            uint tmp11 = tmp9 - tmp10;
            ctx.N = (tmp11 & 0x80000000) > 0;
            ctx.Z = tmp11 == 0;
            ctx.C = tmp9 >= tmp10;
            ctx.V = ((tmp9 ^ tmp10) & (tmp9 ^ tmp11) & 0x80000000) > 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092136u, true); goto L4; }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092100u, 3, true);
            // R1 still holds the slot's offset-20 halfword when FUN_0203C8C0 runs with the SP+24
            // buffer in R0.
            ctx.R0 = (ctx.R13) + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
            // The odd LR value makes the callee return in Thumb state. If an unwind is under way
            // and cannot resume at this return point, the routine returns at once.
            ctx.R14 = 0x02092117u;
            Recomp.PushActiveCall(0x02092116u);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02092116u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092100u, 4, true);
            // FUN_02075EAC gets the SP+4 buffer in R0 and, in R1, the SP+24 buffer that was passed
            // to the previous call.
            ctx.R0 = (ctx.R13) + 4;
            ctx.R1 = (ctx.R13) + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075EACu, true);
            ctx.R14 = 0x0209211Fu;
            Recomp.PushActiveCall(0x0209211Eu);
            RecompiledFuncs.ARM9.Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209211Eu)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092100u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092120u, 3, true);
            ctx.R0 = (ctx.R13) + 4;
            // The halfword at SP+12 (offset 8 of the SP+4 buffer) must equal R7, the R1 argument
            // saved at entry; otherwise the next slot is tried.
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            uint tmp22 = ctx.R7;
            uint tmp23 = ctx.R0;
            uint tmp24 = tmp22 - tmp23;
            ctx.Z = tmp24 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092136u, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092120u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02092150u);
            // 35282832 is 166 bytes past the base of the record's signed halfword, so this store
            // writes record byte 166 with the low byte of the caller's R2, saved at [SP]. The next
            // store puts 0xFF at record byte 172.
            ctx.R1 = 35282832;
            ctx.R0 = Loads.Word(ctx.R13);
            uint tmp45 = ctx.R1;
            Memory.Write8(tmp45 + ctx.R5, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02092154u);
            ctx.R0 = 35282838;
            ctx.R1 = 0xFF;
            uint tmp46 = ctx.R0;
            Memory.Write8(tmp46 + ctx.R5, (byte)ctx.R1);
            // Adding zero copies the slot number into R0 as the return value and sets the flags
            // from it.
            uint tmp35 = ctx.R4;
            uint tmp36 = 0;
            uint tmp37 = tmp35 + tmp36;
            ctx.N = (tmp37 & 0x80000000) > 0;
            ctx.Z = tmp37 == 0;
            ctx.C = tmp37 < tmp35;
            ctx.V = ((~(tmp35 ^ tmp36)) & (tmp35 ^ tmp37) & 0x80000000) > 0;
            ctx.R0 = tmp37;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092140u, true);
            goto L6;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092120u, 1, true);
            ctx.R4 += 1;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092120u, 2, true);
            uint tmp39 = ctx.R4;
            uint tmp40 = 9;
            uint tmp41 = tmp39 - tmp40;
            ctx.N = (tmp41 & 0x80000000) > 0;
            ctx.C = tmp39 >= tmp40;
            ctx.V = ((tmp39 ^ tmp40) & (tmp39 ^ tmp41) & 0x80000000) > 0;
            // A signed less-than (N != V) against 9 keeps the loop going for R4 = 4 to 8; it ends
            // when R4 reaches 9.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020920F2u, true); goto L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092120u, 2, true);
            // All five slots failed, so MVN of 0 returns 0xFFFFFFFF.
            ctx.R0 = 0;
            uint tmp42 = ctx.R0;
            uint tmp43 = ~tmp42;
            ctx.N = (tmp43 & 0x80000000) > 0;
            ctx.Z = tmp43 == 0;
            ctx.R0 = tmp43;
            L6:
            uint t14, t15, t16, t17, t18;
            // The epilogue is a loop: it drops the locals, pops R3 to R7 and the return address,
            // then routes by that address. A target equal to ret breaks out, and a label inside
            // the routine is jumped to, which can run the epilogue again.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02092140u, 2, true);
                ctx.R13 += 40;
                t14 = ctx.R13;
                t15 = t14;
                ctx.R3 = Memory.Read32(t15);
                ctx.R4 = Memory.Read32((t15) + 4);
                ctx.R5 = Memory.Read32((t15) + 8);
                ctx.R6 = Memory.Read32((t15) + 12);
                ctx.R7 = Memory.Read32((t15) + 16);
                t16 = Memory.Read32((t15) + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t15, 6, false);
                ctx.R13 = t14 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(t16, (t16 & 1) != 0);
                if ((t16 & ~1u) == ret) goto br_;
                t18 = t16 & ~1u;
                if (t18 <= 0x02092110u) {
                    switch (t18) {
                        case 0x020920F2: goto L0;
                        case 0x02092110: goto L1;
                    }
                } else {
                    switch (t18) {
                        case 0x02092136: goto L4;
                        case 0x02092138: goto L5;
                        case 0x02092140: goto L6;
                    }
                }
                // Other addresses from 0x020920D2 to 0x02092157 raise JumpError. Addresses outside
                // that range go to IndirectJump, then to TailJump with the saved LR and ret.
                if ((t16 & ~1u) - 0x020920D2u < 134) throw Recomp.JumpError("FUN_020920D0", 0x02092142u, t16);
                t17 = ctx.R14;
                Recomp.IndirectJump(ctx, t16);
                Recomp.TailJump(ctx, t17, ret);
                br_: break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t16 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies 18 halfwords from the table at 34538712 into its locals as nine 4-byte entries.
        /// Unless R1 is 13, it returns 0xFFFFFFFF. Otherwise it calls FUN_020920D0 for each entry
        /// with R0 as the record, R1 as the entry's first halfword and R2 as the low byte of its
        /// second halfword. It returns the first result that is not 0xFFFFFFFF.
        /// </summary>
        public static void FUN_02092158(RecompContext ctx) {
            Recomp.NoteEntry(34152792u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02092168u)) goto L0;
                if (Recomp.TakePendingResume(0x02092180u)) goto L1;
                if (Recomp.TakePendingResume(0x02092192u)) goto L2;
                if (Recomp.TakePendingResume(0x02092198u)) goto L3;
                if (Recomp.TakePendingResume(0x0209219Cu)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092140u, 4, true) + CPUTiming.FetchCycles(0x02092160u, 4, true);
            Recomp.NoteBlock(ctx, 34152792u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152792u);
            uint t0 = ctx.R13;
            uint t1 = t0 - 20u;
            Memory.Write32(t1, ctx.R4);
            Memory.Write32((t1) + 4, ctx.R5);
            Memory.Write32((t1) + 8, ctx.R6);
            Memory.Write32((t1) + 12, ctx.R7);
            Memory.Write32((t1) + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 5, true);
            // The frame is a 20-byte save area (R4 to R7 and LR) followed by exactly 36 bytes of
            // locals, the size of the copied table.
            ctx.R13 -= 20;
            ctx.R13 -= 36;
            ctx.R5 = ctx.R0;
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020921A0u);
            ctx.R6 = 34538712;
            // R0 starts as 0xFFFFFFFF, the value returned when R1 is not 13.
            ctx.R0 = ~ctx.R0;
            ctx.R4 = ctx.R13;
            ctx.R3 = 18;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092160u, 6, true);
            Recomp.NoteBlock(ctx, 0x02092168u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092168u);
            ctx.R2 = Loads.Halfword(ctx.R6);
            ctx.R6 += 2;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            ctx.R4 += 2;
            // R3 counts down from 18, and the loop exits when it reaches 0, after 18 halfword
            // copies.
            uint tmp3 = ctx.R3 - 1;
            ctx.Z = tmp3 == 0;
            ctx.R3 = tmp3;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092168u, true); goto L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092160u, 2, true);
            uint tmp0 = ctx.R1;
            uint tmp1 = 13;
            uint tmp2 = tmp0 - tmp1;
            ctx.N = (tmp2 & 0x80000000) > 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp0 >= tmp1;
            ctx.V = ((tmp0 ^ tmp1) & (tmp0 ^ tmp2) & 0x80000000) > 0;
            // Any R1 other than 13 skips the search and returns 0xFFFFFFFF in R0.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209219Cu, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092160u, 4, true);
            ctx.R4 = 0;
            ctx.R6 = ctx.R13;
            // R7 = 0 - 1 = 0xFFFFFFFF is the not-found value of FUN_020920D0, kept for comparison
            // after each call.
            ctx.R7 = ctx.R4 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092198u, true);
            goto L3;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092180u, 9, true);
            Recomp.NoteBlock(ctx, 0x02092180u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092180u);
            // Entry i sits at SP + i*4, with its first halfword at +0 and its second at +2; for
            // example, i = 2 reads SP+8 and SP+10.
            ctx.R1 = ctx.R4 << 2;
            ctx.R2 = ctx.R6 + ctx.R1;
            ctx.R2 = Loads.Halfword(ctx.R2 + 2);
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R1);
            uint termAdd = ctx.R5;
            uint termAdd2 = 0;
            uint result = termAdd + termAdd2;
            ctx.V = ((~(termAdd ^ termAdd2)) & (termAdd ^ result) & 0x80000000) > 0;
            ctx.R0 = result;
            // Shifting left then right by 24 keeps only the low byte, so 0x1234 becomes 0x34.
            ctx.R2 = ctx.R2 << 24;
            uint result10 = ctx.R2 >> 24;
            ctx.N = (result10 & 0x80000000) > 0;
            ctx.Z = result10 == 0;
            ctx.C = (ctx.R2 & 0x800000) > 0;
            ctx.R2 = result10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020920D0u, true);
            ctx.R14 = 0x02092193u;
            Recomp.PushActiveCall(0x02092192u);
            RecompiledFuncs.ARM9.Funcs.FUN_020920D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02092192u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092180u, 2, true);
            uint tmp14 = ctx.R0;
            uint tmp15 = ctx.R7;
            uint tmp16 = tmp14 - tmp15;
            ctx.N = (tmp16 & 0x80000000) > 0;
            ctx.Z = tmp16 == 0;
            ctx.C = tmp14 >= tmp15;
            ctx.V = ((tmp14 ^ tmp15) & (tmp14 ^ tmp16) & 0x80000000) > 0;
            // A result other than 0xFFFFFFFF is a slot number; it ends the search and is returned
            // unchanged in R0.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209219Cu, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092180u, 1, true);
            ctx.R4 += 1;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02092180u, 2, true);
            uint tmp18 = ctx.R4;
            uint tmp19 = 9;
            uint tmp20 = tmp18 - tmp19;
            ctx.N = (tmp20 & 0x80000000) > 0;
            ctx.Z = tmp20 == 0;
            ctx.C = tmp18 >= tmp19;
            ctx.V = ((tmp18 ^ tmp19) & (tmp18 ^ tmp20) & 0x80000000) > 0;
            // A signed less-than against 9 tries entries 0 to 8. If all nine calls return
            // 0xFFFFFFFF, R0 still holds that value at exit.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02092180u, true); goto L1; }
            L4:
            uint t5, t6, t7, t8, t9;
            // Restores SP, pops R4 to R7 and the return address, and routes by that address as in
            // FUN_020920D0.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02092180u, 2, true);
                ctx.R13 += 36;
                t5 = ctx.R13;
                t6 = t5;
                ctx.R4 = Memory.Read32(t6);
                ctx.R5 = Memory.Read32((t6) + 4);
                ctx.R6 = Memory.Read32((t6) + 8);
                ctx.R7 = Memory.Read32((t6) + 12);
                t7 = Memory.Read32((t6) + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t6, 5, false);
                ctx.R13 = t5 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(t7, (t7 & 1) != 0);
                if ((t7 & ~1u) == ret) goto br_;
                t9 = t7 & ~1u;
                if (t9 <= 0x02092180u) {
                    switch (t9) {
                        case 0x02092168: goto L0;
                        case 0x02092180: goto L1;
                    }
                } else {
                    if (t9 == 0x02092198u) goto L3;
                }
                if (t9 == 0x0209219Cu) goto L4;
                // Other targets from 0x0209215A to 0x020921A3 raise JumpError.
                if ((t7 & ~1u) - 0x0209215Au < 74) throw Recomp.JumpError("FUN_02092158", 0x0209219Eu, t7);
                t8 = ctx.R14;
                Recomp.IndirectJump(ctx, t7);
                Recomp.TailJump(ctx, t8, ret);
                br_: break;
            } while (true);
            // The Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t7 & 1u) << 5), 0xFF);
        }
    }
}
