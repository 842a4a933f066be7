/*
 * Packs three caller values into a 32-bit word, posts it through a halfword status register and
 * the word four bytes above it, and returns a status in R0. The routine runs on the RecompContext
 * register set and charges every fetch, load and store to Scheduler.Cycles. Registers R3–R6 and
 * R14 are pushed on entry and popped at each of the three exits. The labelled blocks resume_1 to
 * resume_5 follow one another in order, and each exit's return dispatch can jump back into them.
 * Each call out is bracketed by PushActiveCall/PopActiveCall so an interrupted run can re-enter at
 * the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static RecompiledFuncs.ARM9.Funcs;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02006050(RecompContext ctx)
        {
            NoteEntry(0x02006050);
            // Bit 0 of the link value is cleared so it can be compared with popped return
            // addresses whatever their low bit.
            uint _origLR = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, TakePendingResume picks the label whose address matches,
            // skipping the prologue and the packing code before it.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02006092))
                    goto resume_1;
                if (TakePendingResume(0x02006096))
                    goto resume_2;
                if (TakePendingResume(0x020060A2))
                    goto resume_3;
                if (TakePendingResume(0x020060A8))
                    goto resume_4;
                if (TakePendingResume(0x020060AE))
                    goto resume_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006040, 8, true) + CPUTiming.FetchCycles(0x02006060, 16, true) + CPUTiming.FetchCycles(0x02006080, 1, true);
            NoteBlock(ctx, 0x02006050);
            // Queued scheduler events run before the body once the cycle count has reached the
            // next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02006050);
            // Pushes R3, R4, R5, R6 and R14 in ascending order into the 20 bytes below SP, then
            // sets SP to the lowest of them.
            uint R13_saved_406 = ctx.R13;
            uint storeAddress_407 = R13_saved_406 - 20;
            Memory.Write32(storeAddress_407, ctx.R3);
            Memory.Write32(storeAddress_407 + 4, ctx.R4);
            Memory.Write32(storeAddress_407 + 8, ctx.R5);
            Memory.Write32(storeAddress_407 + 12, ctx.R6);
            Memory.Write32(storeAddress_407 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress_407, 5, true);
            ctx.R13 = R13_saved_406 - 20;
            // Reserves one more stack word; each exit path adds 4 back before the pop.
            ctx.R13 = ctx.R13 - 4;
            ctx.R4 = Loads.Word(ctx.R13);
            ctx.R3 = 31;
            ctx.R4 = ctx.R4 & (~ctx.R3);
            ctx.R3 = 31;
            ctx.R0 = ctx.R0 & ctx.R3;
            ctx.R3 = ctx.R4;
            ctx.R3 = ctx.R3 | ctx.R0;
            ctx.R0 = 32;
            ctx.R3 = ctx.R3 & (~ctx.R0);
            // Shifting left 31 then right 26 moves bit 0 of R2 into bit 5. With R0=7 and R2=1, R2
            // ends up as 7|32 = 39.
            ctx.R0 = ctx.R2 << 31;
            ctx.R0 = ctx.R0 >> 26;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = 63;
            ctx.R2 = ctx.R2 & ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020060B4);
            // Every later halfword read, halfword write and word store goes through this fixed
            // address held in R5.
            ctx.R5 = 67109252;
            // Adding a zero carry leaves R4 equal to R2 and only updates V, which stays false
            // because the second operand is zero.
            uint carryIn_6221299 = 0;
            bool sign_ovfop1_6221299 = (int)(ctx.R2) < 0;
            bool sign_ovfop2_6221299 = (int)(carryIn_6221299) < 0;
            uint val2_6221299 = ctx.R2 + carryIn_6221299;
            bool sign_ovfresult_6221299 = (int)(val2_6221299) < 0;
            ctx.V = sign_ovfop1_6221299 == sign_ovfop2_6221299 && sign_ovfop1_6221299 != sign_ovfresult_6221299;
            ctx.R4 = val2_6221299;
            // R4 becomes (R1<<6)|(R0&31)|((R2&1)<<5). Continuing the example with R1=3, this gives
            // 192|39 = 231.
            ctx.R1 = ctx.R1 << 6;
            ctx.R4 = ctx.R4 | ctx.R1;
            ctx.R2 = Loads.Halfword(ctx.R5);
            // R5 shifted right 12 gives 16384, so the AND tests bit 14 of the halfword read from
            // R5. C takes bit 11 of R5, which is the last bit shifted out.
            uint tmp_2L_6221300 = ctx.R5 >> 12;
            ctx.C = ((ctx.R5 & 2048) != 0);
            ctx.R1 = tmp_2L_6221300;
            uint op_1_3669658084 = ctx.R1 & ctx.R2;
            ctx.N = ((int)(op_1_3669658084) < 0);
            ctx.Z = (op_1_3669658084 == 0);
            // If bit 14 is clear, the routine goes straight on to the call sequence.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006092, true);
                goto resume_1;
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006080, 8, true);
                ctx.R2 = Loads.Halfword(ctx.R5);
                ctx.R1 = 3;
                // 3<<14 is 49152, so the read-modify-write sets bits 14 and 15 of the halfword at
                // R5.
                ctx.R1 = ctx.R1 << 14;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R13 = ctx.R13 + 4;
                Memory.Write16(ctx.R5, (ushort)ctx.R1);
                uint op1_3669658085 = ctx.R0;
                uint op2_3669658085 = 64;
                uint result_3669658085 = op1_3669658085 - op2_3669658085;
                ctx.N = (int)(result_3669658085) < 0;
                ctx.Z = (result_3669658085 == 0);
                ctx.C = op1_3669658085 >= op2_3669658085;
                ctx.V = (int)((op1_3669658085 ^ op2_3669658085) & (op1_3669658085 ^ result_3669658085)) < 0;
                ctx.R0 = result_3669658085;
                uint R13_saved_6221301 = ctx.R13;
                uint storeAddress_6221302 = R13_saved_6221301;
                ctx.R3 = Memory.Read32(storeAddress_6221302);
                ctx.R4 = Memory.Read32(storeAddress_6221302 + 4);
                ctx.R5 = Memory.Read32(storeAddress_6221302 + 8);
                ctx.R6 = Memory.Read32(storeAddress_6221302 + 12);
                uint newPC_6221300 = Memory.Read32(storeAddress_6221302 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress_6221302, 5, false);
                ctx.R13 = R13_saved_6221301 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC_6221300, (newPC_6221300 & 1) != 0);
                // A popped address equal to the entry link value is a normal return. Any other
                // address is matched against this routine's labels first.
                if ((newPC_6221300 & 4294967294) != _origLR)
                {
                    switch (newPC_6221300 & 4294967294)
                    {
                        case 0x02006092:
                            goto resume_1;
                        case 0x020060A8:
                            goto resume_4;
                        default:
                            // Any other address between 0x02006052 and 0x020060B7 points inside
                            // this routine but not at a label, so it is raised as a JumpError.
                            // Addresses outside that span go through IndirectJump and then
                            // TailJump.
                            if ((newPC_6221300 & 4294967294) - 0x02006052 < 102)
                                throw JumpError("FUN_02006050", 0x02006090, newPC_6221300);
                            uint _rt_792349 = ctx.R14;
                            IndirectJump(ctx, newPC_6221300);
                            TailJump(ctx, _rt_792349, _origLR);
                            break;
                    }
                }
                // Bit 5 of CPSR is set from bit 0 of the popped address, keeping the processor
                // state consistent with the return target.
                ctx.WriteCPSR((ctx.CPSR & 4294967263) | ((newPC_6221300 & 1) << 5), 255);
                return;
            }
resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006080, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // The return address has bit 0 set; the pending-resume check and the label below use
            // the same address with it cleared.
            ctx.R14 = 0x02006097;
            PushActiveCall(0x02006096);
            FUN_02004984(ctx);
            PopActiveCall();
            // While unwinding, TryResumeAt decides whether execution continues here. If it returns
            // false, the routine returns at once.
            if (IsUnwinding && !TryResumeAt(0x02006096))
                return;
resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006080, 4, true);
            // Bit 1 of the halfword at R5 is tested. If it is set, FUN_02004998 is called before
            // the exit that returns R6-4. If it is clear, the packed word is stored first.
            ctx.R1 = Loads.Halfword(ctx.R5);
            ctx.R6 = 2;
            uint op_1_16500847 = ctx.R1 & ctx.R6;
            ctx.N = ((int)(op_1_16500847) < 0);
            ctx.Z = (op_1_16500847 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020060A8, true);
                goto resume_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006080, 1, true) + CPUTiming.FetchCycles(0x020060A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020060A3;
            PushActiveCall(0x020060A2);
            FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020060A2))
                return;
resume_3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020060A0, 3, true);
            ctx.R13 = ctx.R13 + 4;
            // R6 was set to 2 before the call, so if it still holds 2 this path returns 2-4 = -2
            // (0xFFFFFFFE).
            uint op1_3669658087 = ctx.R6;
            uint op2_3669658087 = 4;
            uint result_3669658087 = op1_3669658087 - op2_3669658087;
            ctx.N = (int)(result_3669658087) < 0;
            ctx.Z = (result_3669658087 == 0);
            ctx.C = op1_3669658087 >= op2_3669658087;
            ctx.V = (int)((op1_3669658087 ^ op2_3669658087) & (op1_3669658087 ^ result_3669658087)) < 0;
            ctx.R0 = result_3669658087;
            uint R13_saved_6221351 = ctx.R13;
            uint storeAddress_6221352 = R13_saved_6221351;
            ctx.R3 = Memory.Read32(storeAddress_6221352);
            ctx.R4 = Memory.Read32(storeAddress_6221352 + 4);
            ctx.R5 = Memory.Read32(storeAddress_6221352 + 8);
            ctx.R6 = Memory.Read32(storeAddress_6221352 + 12);
            uint newPC_6221350 = Memory.Read32(storeAddress_6221352 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress_6221352, 5, false);
            ctx.R13 = R13_saved_6221351 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC_6221350, (newPC_6221350 & 1) != 0);
            if ((newPC_6221350 & 4294967294) != _origLR)
            {
                switch (newPC_6221350 & 4294967294)
                {
                    case 0x02006092:
                        goto resume_1;
                    case 0x020060A8:
                        goto resume_4;
                    default:
                        if ((newPC_6221350 & 4294967294) - 0x02006052 < 102)
                            throw JumpError("FUN_02006050", 0x020060A6, newPC_6221350);
                        uint _rt_22117002 = ctx.R14;
                        IndirectJump(ctx, newPC_6221350);
                        TailJump(ctx, _rt_22117002, _origLR);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263) | ((newPC_6221350 & 1) << 5), 255);
            return;
resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020060A0, 3, true);
            // The packed word built in R4 is stored four bytes above the status register. It is
            // then passed on by calling FUN_02004998.
            Memory.Write32(ctx.R5 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020060AF;
            PushActiveCall(0x020060AE);
            FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020060AE))
                return;
resume_5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020060A0, 3, true);
            // This path returns 0, setting Z and clearing N.
            uint result_3669658088 = 0;
            ctx.N = (int)(result_3669658088) < 0;
            ctx.Z = (result_3669658088 == 0);
            ctx.R0 = result_3669658088;
            ctx.R13 = ctx.R13 + 4;
            uint R13_saved_792272 = ctx.R13;
            uint storeAddress_6221353 = R13_saved_792272;
            ctx.R3 = Memory.Read32(storeAddress_6221353);
            ctx.R4 = Memory.Read32(storeAddress_6221353 + 4);
            ctx.R5 = Memory.Read32(storeAddress_6221353 + 8);
            ctx.R6 = Memory.Read32(storeAddress_6221353 + 12);
            uint newPC_6221351 = Memory.Read32(storeAddress_6221353 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress_6221353, 5, false);
            ctx.R13 = R13_saved_792272 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC_6221351, (newPC_6221351 & 1) != 0);
            if ((newPC_6221351 & 4294967294) != _origLR)
            {
                switch (newPC_6221351 & 4294967294)
                {
                    case 0x02006092:
                        goto resume_1;
                    case 0x020060A8:
                        goto resume_4;
                    default:
                        if ((newPC_6221351 & 4294967294) - 0x02006052 < 102)
                            throw JumpError("FUN_02006050", 0x020060B2, newPC_6221351);
                        uint _rt_792290 = ctx.R14;
                        IndirectJump(ctx, newPC_6221351);
                        TailJump(ctx, _rt_792290, _origLR);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263) | ((newPC_6221351 & 1) << 5), 255);
            return;
        }
    }
}
