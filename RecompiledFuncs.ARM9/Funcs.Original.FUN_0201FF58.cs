/*
 * Runs one routine for an object passed in R0 and returns 1 in R0, or 0 if a computed value comes
 * back negative. It derives a per-entry stride from the second stack argument, the count at offset
 * 80 and two calls to FUN_020187F4, and stores it at offset 48. For each of the count entries it
 * fills an 8-byte slot in the table at 0x0211F930 and calls FUN_020055E8. It then calls
 * FUN_02005564 and FUN_0201AE24, copies the arguments into fields 40 to 68 and sets bit 0 of the
 * word at 44. Each call site is also a resume label, so an unwound call can re-enter the body
 * where it stopped.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201FF58(RecompContext ctx)
        {
            // Bit 0 is cleared from the link register so that the return address read back at exit
            // can be compared with it whatever the caller's instruction set.
            Recomp.NoteEntry(0x0201FF58u);
            uint unwindResume350 = (ctx.R14 & 0xFFFFFFFEu);
            // When an unwound call is being resumed, control goes straight to the label after that
            // call. The prologue is skipped, since the stack frame and registers already hold what
            // that point expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201FF74u))
                {
                    goto Resume_0201FF74;
                }
                if (Recomp.TakePendingResume(0x0201FF82u))
                {
                    goto Resume_0201FF82;
                }
                if (Recomp.TakePendingResume(0x0201FF92u))
                {
                    goto Resume_0201FF92;
                }
                if (Recomp.TakePendingResume(0x0201FF9Eu))
                {
                    goto Resume_0201FF9E;
                }
                if (Recomp.TakePendingResume(0x0201FFA4u))
                {
                    goto Resume_0201FFA4;
                }
                if (Recomp.TakePendingResume(0x0201FFB0u))
                {
                    goto Resume_0201FFB0;
                }
                if (Recomp.TakePendingResume(0x0201FFC0u))
                {
                    goto Resume_0201FFC0;
                }
                if (Recomp.TakePendingResume(0x0201FFFEu))
                {
                    goto Resume_0201FFFE;
                }
                if (Recomp.TakePendingResume(0x02020006u))
                {
                    goto Resume_02020006;
                }
                if (Recomp.TakePendingResume(0x02020014u))
                {
                    goto Resume_02020014;
                }
                if (Recomp.TakePendingResume(0x0202001Cu))
                {
                    goto Resume_0202001C;
                }
                if (Recomp.TakePendingResume(0x02020044u))
                {
                    goto Resume_02020044;
                }
                if (Recomp.TakePendingResume(0x02020050u))
                {
                    goto Resume_02020050;
                }
                if (Recomp.TakePendingResume(0x0202005Au))
                {
                    goto Resume_0202005A;
                }
            }
            // The cost of fetching the prologue is charged first. Pending scheduler events are
            // then serviced once the cycle count reaches the next event.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF60u, 8, true);
            Recomp.NoteBlock(ctx, 0x0201FF58u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201FF58u);
            }

            // The push of R3 to R7 and the link register lays six words below the incoming stack
            // pointer, lowest register at the lowest address. The epilogues read them back at the
            // same offsets.
            uint ctx_Tail_2 = ctx.R13;

            uint _adr = ctx_Tail_2 - 24;

            NTRModern.ARM9.Memory.Write32(_adr, ctx.R3);

            NTRModern.ARM9.Memory.Write32(_adr + 4, ctx.R4);

            NTRModern.ARM9.Memory.Write32(_adr + 8, ctx.R5);

            NTRModern.ARM9.Memory.Write32(_adr + 12, ctx.R6);

            NTRModern.ARM9.Memory.Write32(_adr + 16, ctx.R7);

            NTRModern.ARM9.Memory.Write32(_adr + 20, ctx.R14);

            // The six stores count as one sequential burst, so the amount SequentialSaving reports
            // for that burst comes back off the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_adr, 6, true);

            ctx.R13 = ctx_Tail_2 - 24;

            // The extra 40 bytes are locals, so the incoming stack arguments start at SP+64: the
            // first at +64, the second at +68, the third at +72 and the fourth at +76.
            ctx.R13 = ctx.R13 - 40;

            // The incoming R1 and R2 live at SP+24 and SP+28 for the rest of the function, because
            // those registers are reused for arithmetic and call arguments.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R1);

            // The second stack argument is read and written back to the same slot unchanged. Later
            // code reads it from SP+68.
            ctx.R1 = Loads.Word(ctx.R13 + 68);

            // R5 keeps the object pointer for the whole body. Every field access below is relative
            // to it, and the callees do not disturb it, since the epilogue restores it.
            ctx.R5 = ctx.R0;

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 68, ctx.R1);

            // Shifting left by 31 and then arithmetically right by 31 spreads bit 0 of the
            // object's word at offset 44 across the register. The result is 0 when the bit is
            // clear and 0xFFFFFFFF when it is set, and Z records which.
            ctx.R1 = Loads.Word(ctx.R5 + 44);

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R2);

            ctx.R1 = ctx.R1 << 31;

            // Adding zero copies R3 into R4 and always leaves V clear. R4 carries the incoming R3
            // into the first FUN_020187F4 call.
            uint add_Left = ctx.R3;
            uint add_Right = 0;
            uint add_Result = add_Left + add_Right;
            ctx.V = (int)((add_Left ^ add_Result) & (add_Right ^ add_Result)) < 0;

            ctx.R4 = add_Result;

            uint asrResult = (uint)((int)ctx.R1 >> 31);
            ctx.N = (int)asrResult < 0;
            ctx.Z = asrResult == 0;
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R1 = asrResult;

            // With bit 0 of the flags word clear, the call to FUN_020200A4 is skipped. When it is
            // set, that function runs with R0 still the object and R1 equal to 0xFFFFFFFF.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FF74u, true);
                goto Resume_0201FF74;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF60u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020200A4u, true);

                // 33685365 is 0x0201FF75, the resume address 0x0201FF74 with bit 0 set. The callee
                // sees a Thumb-mode return address, as the real call would leave in LR.
                ctx.R14 = 33685365;

                // The call site is pushed so an unwind can find it. If unwinding is still in
                // progress after the call, TryResumeAt decides whether execution continues at the
                // matching label or returns out of this function.
                Recomp.PushActiveCall(0x0201FF74u);

                Funcs.FUN_020200A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (Recomp.TryResumeAt(0x0201FF74u))
                    {
                        goto Resume_0201FF74;
                    }
                    else
                    {
                        return;
                    }
                }
            }
Resume_0201FF74:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF60u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF80u, 1, true);

            ctx.R1 = Loads.Word(ctx.R13 + 68);

            ctx.R2 = Loads.Word(ctx.R5 + 80);

            // For example, a second argument of 2 and a count of 3 at offset 80 give R1 = 2 × 32 =
            // 64, and then 3 × 64 = 192 after the multiply.
            ctx.R1 = ctx.R1 << 5;

            uint add_Left_Reg = ctx.R4;
            uint add_Right_Reg = 0;
            uint add_Result_Reg = add_Left_Reg + add_Right_Reg;
            ctx.C = add_Result_Reg < add_Left_Reg;
            ctx.V = (int)((add_Left_Reg ^ add_Result_Reg) & (add_Right_Reg ^ add_Result_Reg)) < 0;
            ctx.R0 = add_Result_Reg;
            // The multiply sets only N and Z. C and V keep the values the zero-add before it left.
            uint mulResult = ctx.R2 * ctx.R1;
            ctx.R1 = mulResult;
            ctx.N = (int)mulResult < 0;
            ctx.Z = mulResult == 0;

            // The false argument charges the jump as a switch to ARM state, unlike the Thumb calls
            // elsewhere in this function.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020187F4u, false);

            ctx.R14 = 33685379;

            Recomp.PushActiveCall(0x0201FF82u);

            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0201FF82u))
                {
                    goto Resume_0201FF82;
                }
                else
                {
                    return;
                }
            }
Resume_0201FF82:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF80u, 7, true);

            ctx.R1 = Loads.Word(ctx.R13 + 68);

            // The result of FUN_020187F4 is multiplied by the second argument and then by 32. The
            // product is stored at offset 48 as the stride used later for each table entry.
            uint mulResult2 = ctx.R0 * ctx.R1;
            ctx.R1 = mulResult2;

            ctx.R2 = ctx.R1 << 5;

            ctx.R0 = Loads.Word(ctx.R13 + 24);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 48, ctx.R2);

            // When the incoming R1, saved at SP+24, equals 1, the stride in R2 is halved for the
            // next call only. Offset 48 has already received the full value. For example, a stride
            // of 192 becomes 96.
            uint cmp_tempResult = ctx.R0 - 1;

            ctx.Z = cmp_tempResult == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FF92u, true);
                goto Resume_0201FF92;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF80u, 1, true);
                ctx.R2 = ctx.R2 >> 1;

            }
Resume_0201FF92:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF80u, 6, true);

            // The first stack argument, at SP+64, becomes the multiplier for the second
            // FUN_020187F4 call, with the second argument as R1.
            ctx.R1 = Loads.Word(ctx.R13 + 64);

            uint add_Left2 = ctx.R1;
            uint add_Right2 = 0;
            uint add_Result2 = add_Left2 + add_Right2;
            ctx.C = add_Result2 < add_Left2;
            ctx.V = (int)((add_Left2 ^ add_Result2) & (add_Right2 ^ add_Result2)) < 0;
            ctx.R0 = add_Result2;

            ctx.R1 = Loads.Word(ctx.R13 + 68);

            uint mulResult3 = ctx.R2 * ctx.R0;
            ctx.R0 = mulResult3;
            ctx.N = (int)mulResult3 < 0;
            ctx.Z = mulResult3 == 0;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020187F4u, false);

            ctx.R14 = 33685407;

            Recomp.PushActiveCall(0x0201FF9Eu);

            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0201FF9Eu))
                {
                    goto Resume_0201FF9E;
                }
                else
                {
                    return;
                }
            }
Resume_0201FF9E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF80u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFA0u, 2, true);

            // The second FUN_020187F4 result is saved at SP+36 and also stays in R0 as the
            // argument to FUN_0201F808. It is later passed to FUN_02005564.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201F808u, true);

            ctx.R14 = 33685413;

            Recomp.PushActiveCall(0x0201FFA4u);

            Funcs.FUN_0201F808(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0201FFA4u))
                {
                    goto Resume_0201FFA4;
                }
                else
                {
                    return;
                }
            }
Resume_0201FFA4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFA0u, 3, true);

            // FUN_0201F808's result is stored at offset 72 before the sign test, so it is recorded
            // even when the function then returns 0.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 72, ctx.R0);

            uint sub_Left = ctx.R0;
            uint sub_Right = 0;
            uint sub_Result = sub_Left - sub_Right;
            ctx.N = (int)sub_Result < 0;

            ctx.C = sub_Left >= sub_Right;
            ctx.V = (int)((sub_Left ^ sub_Right) & (sub_Left ^ sub_Result)) < 0;
            // Comparing against zero always leaves V clear, so N equal to V means the result is
            // zero or positive. A negative result takes the early-exit path.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FFB0u, true);
                goto Resume_0201FFB0;
            }
            else
            {
                // The early exit drops the 40 bytes of locals and returns 0. N and Z are set from
                // the 0 as the flag-setting move does.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFA0u, 3, true);

                ctx.R13 = ctx.R13 + 40;

                ctx.R0 = 0;

                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint ctx_Tail = ctx.R13;

                uint _adr_Tail = ctx_Tail;

                // R3 to R7 come back from the same six-word block the prologue wrote. The sixth
                // word is the return target and is not loaded into a register.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_adr_Tail);

                ctx.R4 = NTRModern.ARM9.Memory.Read32(_adr_Tail + 4);

                ctx.R5 = NTRModern.ARM9.Memory.Read32(_adr_Tail + 8);

                ctx.R6 = NTRModern.ARM9.Memory.Read32(_adr_Tail + 12);

                ctx.R7 = NTRModern.ARM9.Memory.Read32(_adr_Tail + 16);

                uint _adr_Load_Target = NTRModern.ARM9.Memory.Read32(_adr_Tail + 20);

                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_adr_Tail, 6, false);

                ctx.R13 = ctx_Tail + 24;

                // Bit 0 of the target chooses the instruction set charged for the return jump.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_adr_Load_Target, (_adr_Load_Target & 1) != 0);

                // A target equal to the caller's own return address is an ordinary return. Any
                // other target is checked against the resume labels and entered there.
                if ((_adr_Load_Target & 0xFFFFFFFE) != unwindResume350)
                {
                    switch (_adr_Load_Target & 0xFFFFFFFE)
                    {
                        case 0x0201FF74u:
                            goto Resume_0201FF74;
                        case 0x0201FF92u:
                            goto Resume_0201FF92;
                        case 0x0201FFB0u:
                            goto Resume_0201FFB0;
                        case 0x0201FFC0u:
                            goto Resume_0201FFC0;
                        case 0x02020006u:
                            goto Resume_02020006;
                    }
                    // The unsigned subtraction makes this a single range check over 0x0201FF5A to
                    // 0x0202006B. Any target in that range that is not a listed label raises a
                    // jump error. Targets below the start wrap to large values and are treated as
                    // outside.
                    if ((_adr_Load_Target & 0xFFFFFFFE) - 0x0201FF5Au < 0x112u)
                    {
                        throw Recomp.JumpError("FUN_0201FF58", 0x0201FFAEu, _adr_Load_Target);
                    }

                    // Any other target runs through IndirectJump, and TailJump is then told both
                    // the LR in effect at the jump and the address this call was expected to
                    // return to.
                    uint __tailRetTail = ctx.R14;
                    Recomp.IndirectJump(ctx, _adr_Load_Target);
                    Recomp.TailJump(ctx, __tailRetTail, unwindResume350);
                }
                // Bit 5 of CPSR is replaced by bit 0 of the return address, with all other bits
                // kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_adr_Load_Target & 1) << 5), 0xFF);
                return;
            }
Resume_0201FFB0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFA0u, 4, true);

            // R4 becomes the loop index from 0. The count at offset 80 is compared with zero, and
            // V is again always clear, so a count of zero or less skips the loop entirely.
            ctx.R0 = Loads.Word(ctx.R5 + 80);

            ctx.R4 = 0;

            uint cmp_Left = ctx.R0;
            uint cmp_Right = 0;
            uint cmp_Result = cmp_Left - cmp_Right;
            ctx.N = (int)cmp_Result < 0;
            ctx.Z = cmp_Result == 0;

            ctx.V = (int)((cmp_Left ^ cmp_Right) & (cmp_Left ^ cmp_Result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02020006u, true);
                goto Resume_02020006;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFA0u, 4, true);

                // The first stack argument times 32 is kept at SP+32 as a stack argument for every
                // FUN_020055E8 call. R7 holds the table base for the loop.
                ctx.R0 = Loads.Word(ctx.R13 + 64);

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02020060u);

                ctx.R7 = 0x0211F930;

                ctx.R0 = ctx.R0 << 5;

                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);

            }
Resume_0201FFC0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFC0u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFE0u, 15, true);
            // The loop head is its own block, so scheduler events can be serviced once per
            // iteration.
            Recomp.NoteBlock(ctx, 0x0201FFC0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201FFC0u);
            }

            // The byte at object offset 84 plus the index picks each entry's table slot. Shifting
            // it left by 3 makes 8-byte slots, so byte 5 gives offset 40 from 0x0211F930.
            uint add_Left_Offset_Reg = ctx.R5;
            uint add_Right_Offset_Reg = ctx.R4;
            uint add_Result_Offset_Reg = add_Left_Offset_Reg + add_Right_Offset_Reg;
            ctx.R0 = add_Result_Offset_Reg;

            uint add_Left2_Imm = ctx.R0;
            uint add_Right2_Imm = 84;
            uint add_Result2_Imm = add_Left2_Imm + add_Right2_Imm;
            ctx.R0 = add_Result2_Imm;
            ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R0);

            ctx.R6 = Loads.Word(ctx.R5 + 48);

            ctx.R0 = ctx.R6;

            ctx.R2 = ctx.R3 << 3;

            ctx.R6 = Loads.Word(ctx.R13 + 28);

            // The slot's first word becomes the incoming R2 plus index times stride. For example,
            // with R2 = 0x1000 and a stride of 192, index 2 writes 0x1000 + 384.
            uint mulResult4 = ctx.R4 * ctx.R0;
            ctx.R0 = mulResult4;
            uint add_Left_R0_R6 = ctx.R6;
            uint add_Right_R0_R6 = ctx.R0;
            uint add_Result_R0_R6_Tail = add_Left_R0_R6 + add_Right_R0_R6;
            ctx.R0 = add_Result_R0_R6_Tail;

            NTRModern.ARM9.Memory.Write32(ctx.R7 + ctx.R2, ctx.R0);

            uint add_Left_R7_R2_Tail = ctx.R7;
            uint add_Right_R7_R2_Tail = ctx.R2;
            uint add_Result_R7_R2_Tail = add_Left_R7_R2_Tail + add_Right_R7_R2_Tail;
            ctx.R1 = add_Result_R7_R2_Tail;

            ctx.R0 = 0;

            uint ctx_Tail_3 = ctx.R1;

            uint _adr_Tail_4 = ctx_Tail_3 + 4;

            // The slot's second word is cleared, and the same zero becomes the first of six
            // outgoing stack arguments at SP to SP+20.
            NTRModern.ARM9.Memory.Write32(_adr_Tail_4, ctx.R0);

            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);

            ctx.R0 = Loads.Word(ctx.R5 + 48);

            ctx.R1 = Loads.Word(ctx.R13 + 24);

            // The stack arguments are the stride divided by 4 (logical shift), 127, 0, the first
            // argument times 32, and 64.
            ctx.R0 = ctx.R0 >> 2;

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);

            ctx.R0 = 127;

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);

            ctx.R0 = 0;

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);

            ctx.R0 = Loads.Word(ctx.R13 + 32);

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);

            ctx.R0 = 64;

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);

            uint add_Left3 = ctx.R3;
            uint add_Right3 = 0;
            uint add_Result3 = add_Left3 + add_Right3;
            ctx.C = add_Result3 < add_Left3;
            ctx.V = (int)((add_Left3 ^ add_Result3) & (add_Right3 ^ add_Result3)) < 0;
            // Register arguments for FUN_020055E8: R0 the slot byte, R1 the incoming R1, R2 the
            // word just written to the slot, and R3 = 1.
            ctx.R0 = add_Result3;

            ctx.R2 = Loads.Word(ctx.R7 + ctx.R2);

            ctx.R3 = 0b00000000000000000000000000000001;

            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020055E8u, true);

            ctx.R14 = 33685503;

            Recomp.PushActiveCall(0x0201FFFEu);

            Funcs.FUN_020055E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0201FFFEu))
                {
                    goto Resume_0201FFFE;
                }
                else
                {
                    return;
                }
            }
Resume_0201FFFE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FFE0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020000u, 3, true);

            ctx.R0 = Loads.Word(ctx.R5 + 80);

            // The count at offset 80 is reloaded after each call before R4 is incremented. The
            // loop runs while the index is below it as signed numbers, so a count of 2 runs
            // indices 0 and 1.
            ctx.R4 = ctx.R4 + 1;
            uint cmp_R4_R0_Left = ctx.R4;
            uint cmp_R4_R0_Right = ctx.R0;
            uint cmp_R4_R0_Result = cmp_R4_R0_Left - cmp_R4_R0_Right;
            ctx.N = (int)cmp_R4_R0_Result < 0;

            ctx.V = (int)((cmp_R4_R0_Left ^ cmp_R4_R0_Right) & (cmp_R4_R0_Left ^ cmp_R4_R0_Result)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FFC0u, true);
                goto Resume_0201FFC0;
            }
Resume_02020006:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020000u, 7, true);

            // The object pointer goes out as the stack argument at SP. R0 is FUN_0201F808's result
            // from offset 72, R1 and R2 are the value saved at SP+36, and R3 is a constant from
            // the literal pool.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);

            ctx.R1 = Loads.Word(ctx.R13 + 36);

            ctx.R0 = Loads.Word(ctx.R5 + 72);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02020064u);

            ctx.R3 = 0x02020185;

            uint add_Left_Reg2 = ctx.R1;
            uint add_Right_Reg2 = 0;
            uint add_Result_Reg2 = add_Left_Reg2 + add_Right_Reg2;
            ctx.N = (int)add_Result_Reg2 < 0;
            ctx.Z = add_Result_Reg2 == 0;

            ctx.C = add_Result_Reg2 < add_Left_Reg2;
            ctx.V = (int)((add_Left_Reg2 ^ add_Result_Reg2) & (add_Right_Reg2 ^ add_Result_Reg2)) < 0;
            ctx.R2 = add_Result_Reg2;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02005564u, true);

            ctx.R14 = 33685525;

            Recomp.PushActiveCall(0x02020014u);

            Funcs.FUN_02005564(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x02020014u))
                {
                    goto Resume_02020014;
                }
                else
                {
                    return;
                }
            }
Resume_02020014:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020000u, 4, true);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02020068u);

            // FUN_0201AE24 receives a fixed address in R0 and the object in R1.
            ctx.R0 = 0x0211F8E4;

            uint add_Left_Global_Offset = ctx.R5;
            uint add_Right_Global_Offset = 0;
            uint add_Result_Global_Offset = add_Left_Global_Offset + add_Right_Global_Offset;
            ctx.N = (int)add_Result_Global_Offset < 0;
            ctx.Z = add_Result_Global_Offset == 0;

            ctx.C = add_Result_Global_Offset < add_Left_Global_Offset;
            ctx.V = (int)((add_Left_Global_Offset ^ add_Result_Global_Offset) & (add_Right_Global_Offset ^ add_Result_Global_Offset)) < 0;
            ctx.R1 = add_Result_Global_Offset;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201AE24u, true);

            ctx.R14 = 33685533;

            Recomp.PushActiveCall(0x0202001Cu);

            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0202001Cu))
                {
                    goto Resume_0202001C;
                }
                else
                {
                    return;
                }
            }
Resume_0202001C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020000u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020020u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020040u, 2, true);

            // Fields 40 to 68 receive the incoming R1, the second, third and fourth stack
            // arguments, and two zeros, in that order.
            ctx.R0 = Loads.Word(ctx.R13 + 24);

            ctx.R1 = Loads.Word(ctx.R5 + 44);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 40, ctx.R0);

            ctx.R0 = Loads.Word(ctx.R13 + 68);

            ctx.R6 = 0b00000000000000000000000000000001;

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 52, ctx.R0);

            ctx.R0 = Loads.Word(ctx.R13 + 72);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 56, ctx.R0);

            ctx.R0 = Loads.Word(ctx.R13 + 76);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 60, ctx.R0);

            ctx.R0 = 0;

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 64, ctx.R0);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 68, ctx.R0);

            ctx.R0 = 0b00000000000000000000000000000001;

            // Clearing bit 0 and then ORing in R6 (which is 1) leaves the word at offset 44 with
            // bit 0 always set. R0 holds that new word when FUN_02004984 is called.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            uint add_Left_R5_44 = ctx.R1;
            uint add_Right_R5_44 = 0;
            uint add_Result_R5_44_Tail = add_Left_R5_44 + add_Right_R5_44;
            ctx.C = add_Result_R5_44_Tail < add_Left_R5_44;
            ctx.V = (int)((add_Left_R5_44 ^ add_Result_R5_44_Tail) & (add_Right_R5_44 ^ add_Result_R5_44_Tail)) < 0;
            ctx.R0 = add_Result_R5_44_Tail;

            uint or_Left_R5_44 = ctx.R0;
            uint or_Right_R5_44 = ctx.R6;
            uint or_Result_R5_44_Tail = or_Left_R5_44 | or_Right_R5_44;
            ctx.N = (int)or_Result_R5_44_Tail < 0;
            ctx.Z = or_Result_R5_44_Tail == 0;

            ctx.R0 = or_Result_R5_44_Tail;

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 44, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984u, false);

            ctx.R14 = 33685573;

            Recomp.PushActiveCall(0x02020044u);

            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x02020044u))
                {
                    goto Resume_02020044;
                }
                else
                {
                    return;
                }
            }
Resume_02020044:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020040u, 6, true);

            // FUN_02004984's result is kept in R4 across FUN_02020190 and handed to FUN_02004998
            // as its R0.
            ctx.R4 = ctx.R0;

            uint add_Left_4 = ctx.R5;
            uint add_Right_4 = 0;
            uint add_Result_4 = add_Left_4 + add_Right_4;
            ctx.C = add_Result_4 < add_Left_4;
            ctx.V = (int)((add_Left_4 ^ add_Result_4) & (add_Right_4 ^ add_Result_4)) < 0;
            ctx.R0 = add_Result_4;

            ctx.R1 = 0;

            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // Offset 52 holds 1 only for the FUN_02020190 call, which receives the object and R1 =
            // 0. Afterwards it goes back to the second stack argument.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 52, ctx.R6);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02020190u, true);

            ctx.R14 = 33685585;

            Recomp.PushActiveCall(0x02020050u);

            Funcs.FUN_02020190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x02020050u))
                {
                    goto Resume_02020050;
                }
                else
                {
                    return;
                }
            }
Resume_02020050:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020040u, 5, true);

            ctx.R0 = Loads.Word(ctx.R13 + 68);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 52, ctx.R0);

            uint add_Left_Reg3 = ctx.R4;
            uint add_Right_Reg3 = 0;
            uint add_Result_Reg3 = add_Left_Reg3 + add_Right_Reg3;
            ctx.N = (int)add_Result_Reg3 < 0;
            ctx.Z = add_Result_Reg3 == 0;

            ctx.C = add_Result_Reg3 < add_Left_Reg3;
            ctx.V = (int)((add_Left_Reg3 ^ add_Result_Reg3) & (add_Right_Reg3 ^ add_Result_Reg3)) < 0;
            ctx.R0 = add_Result_Reg3;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);

            ctx.R14 = 33685595;

            Recomp.PushActiveCall(0x0202005Au);

            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0202005Au))
                {
                    goto Resume_0202005A;
                }
                else
                {
                    return;
                }
            }
Resume_0202005A:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02020040u, 3, true);

            // The normal exit returns 1, after setting N and Z from it, and unwinds the frame the
            // same way as the early exit.
            ctx.R0 = 0b00000000000000000000000000000001;

            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R13 = ctx.R13 + 40;

            uint ctx_Tail_5 = ctx.R13;

            uint _adr_Tail_6 = ctx_Tail_5;

            ctx.R3 = NTRModern.ARM9.Memory.Read32(_adr_Tail_6);

            ctx.R4 = NTRModern.ARM9.Memory.Read32(_adr_Tail_6 + 4);

            ctx.R5 = NTRModern.ARM9.Memory.Read32(_adr_Tail_6 + 8);

            ctx.R6 = NTRModern.ARM9.Memory.Read32(_adr_Tail_6 + 12);

            ctx.R7 = NTRModern.ARM9.Memory.Read32(_adr_Tail_6 + 16);

            uint _adr_Load_Target_2 = NTRModern.ARM9.Memory.Read32(_adr_Tail_6 + 20);

            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_adr_Tail_6, 6, false);

            ctx.R13 = ctx_Tail_5 + 24;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_adr_Load_Target_2, (_adr_Load_Target_2 & 1) != 0);

            // The return target is handled the same way as in the early exit.
            if ((_adr_Load_Target_2 & 0xFFFFFFFE) != unwindResume350)
            {
                switch (_adr_Load_Target_2 & 0xFFFFFFFE)
                {
                    case 0x0201FF74u:
                        goto Resume_0201FF74;
                    case 0x0201FF92u:
                        goto Resume_0201FF92;
                    case 0x0201FFB0u:
                        goto Resume_0201FFB0;
                    case 0x0201FFC0u:
                        goto Resume_0201FFC0;
                    case 0x02020006u:
                        goto Resume_02020006;
                }
                // Unlisted targets inside this function's range raise a jump error tagged with
                // this exit's address.
                if ((_adr_Load_Target_2 & 0xFFFFFFFE) - 0x0201FF5Au < 0x112u)
                {
                    throw Recomp.JumpError("FUN_0201FF58", 0x0202005Eu, _adr_Load_Target_2);
                }

                // Targets outside the function go through the indirect and tail jump path, as in
                // the early exit.
                uint __tailRetTail2 = ctx.R14;
                Recomp.IndirectJump(ctx, _adr_Load_Target_2);
                Recomp.TailJump(ctx, __tailRetTail2, unwindResume350);
            }
            // Bit 5 of CPSR is replaced by bit 0 of the return address, with all other bits kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_adr_Load_Target_2 & 1) << 5), 0xFF);
        }
    }
}
