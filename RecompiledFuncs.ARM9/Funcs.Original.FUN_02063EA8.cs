/*
 * Looks up a 16-bit key (R1) in a table of three 20-byte records starting at R0 and returns in R0
 * a pointer to a record's data at offset 4; each record holds its key at offset 0 and a counter at
 * offset 2. On a hit, the matching record's counter is zeroed and the function returns at once. On
 * a miss, it scans again and picks the record with the highest score: a record keyed 0xFFFF scores
 * 0x7FFF, and any other record scores its counter, which is then incremented. It then calls
 * FUN_0202E088, FUN_0202D894, FUN_0202E128, FUN_0202E0AC and FUN_0202E19C, each with R0 = table +
 * 64, and stamps the key into the chosen record. Every block charges emulated cycles and can run
 * scheduler events, and the resume labels let an interrupted unwind re-enter mid-function.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Range: 0x02063EA8 - 0x02063F6C
        public static void FUN_02063EA8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02063EA8);
            // retAddr is the caller's link register with bit 0 cleared; both epilogues compare the
            // popped return address against it to tell an ordinary return from a jump elsewhere.
            uint retAddr = ctx.R14 & ~1u;
            // While a resume is pending, control re-enters at the recorded label instead of the
            // entry; the listed labels are loop heads, branch targets and the points just after
            // each helper call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02063EB4))
                    goto l_LAB_02063eb4;
                if (Recomp.TakePendingResume(0x02063EC8))
                    goto l_LAB_02063ec8;
                if (Recomp.TakePendingResume(0x02063ECA))
                    goto l_LAB_02063eca;
                if (Recomp.TakePendingResume(0x02063EDE))
                    goto l_LAB_02063ede;
                if (Recomp.TakePendingResume(0x02063EF6))
                    goto l_LAB_02063ef6;
                if (Recomp.TakePendingResume(0x02063F00))
                    goto l_LAB_02063f00;
                if (Recomp.TakePendingResume(0x02063F06))
                    goto l_LAB_02063f06;
                if (Recomp.TakePendingResume(0x02063F1C))
                    goto l_LAB_02063f1c;
                if (Recomp.TakePendingResume(0x02063F2C))
                    goto l_LAB_02063f2c;
                if (Recomp.TakePendingResume(0x02063F36))
                    goto l_LAB_02063f36;
                if (Recomp.TakePendingResume(0x02063F3E))
                    goto l_LAB_02063f3e;
                if (Recomp.TakePendingResume(0x02063F4C))
                    goto l_LAB_02063f4c;
                if (Recomp.TakePendingResume(0x02063F58))
                    goto l_LAB_02063f58;
            }
            // Each block first charges its fetch cycles, then lets the scheduler run pending
            // events once the cycle count has reached the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EA0, 6, true);
            Recomp.NoteBlock(ctx, 0x02063EA8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02063EA8);
            // The prologue pushes R3–R7 and LR as six words below SP; the lowest slot, saved R3,
            // is reused on a miss as the local holding the chosen index, so R3 comes back holding
            // that index.
            uint temp0 = ctx.R13;
            uint temp1 = temp0 - 24u;
            Memory.Write32(temp1, ctx.R3);
            Memory.Write32(temp1 + 4u, ctx.R4);
            Memory.Write32(temp1 + 8u, ctx.R5);
            Memory.Write32(temp1 + 12u, ctx.R6);
            Memory.Write32(temp1 + 16u, ctx.R7);
            Memory.Write32(temp1 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp1, 6, true);
            ctx.R13 = temp0 - 24u;
            // For the rest of the function R4 is the table base and R7 the key; in this first scan
            // R3 is the record index and R0 the record size 20.
            ctx.R4 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R3 = 0u;
            ctx.R0 = 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02063ECA, true);
            goto l_LAB_02063eca;
            l_LAB_02063eb4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EA0, 6, true);
            Recomp.NoteBlock(ctx, 0x02063EB4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02063EB4);
            // Record address = base + index * 20, e.g. index 2 gives base + 40; R2 keeps it for
            // the hit path.
            ctx.R1 = ctx.R3;
            uint temp2 = ctx.R0 * ctx.R1;
            ctx.R1 = temp2;
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R1);
            // The key is compared as a full register against a zero-extended halfword, so a key
            // above 0xFFFF never matches and always reaches the miss path.
            uint temp3 = ctx.R7 - ctx.R1;
            ctx.Z = temp3 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063EC8, true);
                goto l_LAB_02063ec8;
            }
            // Hit: clear this record's counter and return base + index * 20 + 4; the other
            // records' counters are left untouched.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02063EC0, 4, true);
            ctx.R0 = 0u;
            Memory.Write16(ctx.R2 + 2u, (ushort)ctx.R0);
            uint temp4 = ctx.R2;
            uint temp5 = 4u;
            uint temp6 = temp4 + temp5;
            ctx.N = (int)temp6 < 0;
            ctx.Z = temp6 == 0u;
            ctx.C = temp6 < temp4;
            ctx.V = (int)((temp4 ^ temp6) & (temp5 ^ temp6)) < 0;
            ctx.R0 = temp6;
            // Restores R3–R7 from the frame and takes the return address from the sixth slot.
            uint temp7 = ctx.R13;
            uint temp8 = temp7;
            ctx.R3 = Memory.Read32(temp8);
            ctx.R4 = Memory.Read32(temp8 + 4u);
            ctx.R5 = Memory.Read32(temp8 + 8u);
            ctx.R6 = Memory.Read32(temp8 + 12u);
            ctx.R7 = Memory.Read32(temp8 + 16u);
            uint temp9 = Memory.Read32(temp8 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp8, 6, false);
            ctx.R13 = temp7 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp9, (temp9 & 1u) != 0u);
            // A popped address other than retAddr is handled as a jump: known labels here are
            // re-entered, any other target in 0x02063EAA..0x02063F6B raises a jump error, and
            // outside targets go through IndirectJump and then TailJump back to retAddr.
            if ((temp9 & 4294967294u) != retAddr)
            {
                uint target = temp9 & ~1u;
                switch (target)
                {
                    case 0x02063EB4: goto l_LAB_02063eb4;
                    case 0x02063EC8: goto l_LAB_02063ec8;
                    case 0x02063ECA: goto l_LAB_02063eca;
                    case 0x02063EDE: goto l_LAB_02063ede;
                    case 0x02063EF6: goto l_LAB_02063ef6;
                    case 0x02063F00: goto l_LAB_02063f00;
                    case 0x02063F06: goto l_LAB_02063f06;
                    case 0x02063F2C: goto l_LAB_02063f2c;
                    case 0x02063F4C: goto l_LAB_02063f4c;
                }
                if ((target - 0x02063EAAu) < 0xC2u)
                {
                    throw Recomp.JumpError("FUN_02063EA8", 0x02063EC6u, temp9);
                }
                uint tempLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp9);
                Recomp.TailJump(ctx, tempLR, retAddr);
            }
            // CPSR bit 5, the T bit, is set from bit 0 of the popped return address, so the caller
            // continues in the state its return address encodes.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp9 & 1u) << 5), 255);
            return;
            l_LAB_02063ec8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EC0, 1, true);
            // Moves on to the next record of the first scan.
            ctx.R3 = ctx.R3 + 1u;
            l_LAB_02063eca: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EC0, 2, true);
            // Signed R3 < 3 test (N != V): R3 = 2 gives -1 and loops again, R3 = 3 gives 0 and
            // falls into the miss path, so exactly three records are checked.
            uint temp10 = ctx.R3;
            uint temp11 = 3u;
            uint temp12 = temp10 - temp11;
            ctx.N = (int)temp12 < 0;
            ctx.V = (int)((temp10 ^ temp11) & (temp10 ^ temp12)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063EB4, true);
                goto l_LAB_02063eb4;
            }
            // Miss setup: R0 = 0xFFFFFFFF (-1) is the best score so far and is also stored as the
            // best index; R12 and R6 = 0x7FFF are the score given to a record keyed 0xFFFF; R5 =
            // 0xFFFF is that key; R1 restarts the index at 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EC0, 8, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            ctx.R2 = ctx.R0 >> 17;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = 0u;
            ctx.R12 = ctx.R2;
            ctx.R6 = ctx.R2;
            ctx.R5 = ctx.R0 >> 16;
            l_LAB_02063ede: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EC0, 1, true) + CPUTiming.FetchCycles(0x02063EE0, 6, true);
            Recomp.NoteBlock(ctx, 0x02063EDE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02063EDE);
            // The second scan recomputes base + index * 20 into R2 and reads the record's key.
            ctx.R2 = 20u;
            ctx.R3 = ctx.R1;
            uint temp13 = ctx.R2 * ctx.R3;
            ctx.R3 = temp13;
            ctx.R2 = ctx.R4 + ctx.R3;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R3);
            // A record keyed 0xFFFF is scored 0x7FFF and its counter is not incremented.
            uint temp14 = ctx.R3 - ctx.R5;
            ctx.Z = temp14 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063EF6, true);
                goto l_LAB_02063ef6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EE0, 2, true);
            // Signed compare of the best score with 0x7FFF; only a strictly higher score replaces
            // the best, so among several records keyed 0xFFFF the first one wins.
            uint temp15 = ctx.R0;
            uint temp16 = ctx.R6;
            uint temp17 = temp15 - temp16;
            ctx.N = (int)temp17 < 0;
            ctx.V = (int)((temp15 ^ temp16) & (temp15 ^ temp17)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063F06, true);
                goto l_LAB_02063f06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EE0, 3, true);
            // Records this index as the best and raises the best score to 0x7FFF.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02063F06, true);
            goto l_LAB_02063f06;
            l_LAB_02063ef6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EE0, 3, true);
            // Any other record scores its counter, read before the increment below; ties keep the
            // earlier index.
            ctx.R3 = Loads.Halfword(ctx.R2 + 2u);
            // Because the best score starts at -1 and every score is at least 0, record 0 always
            // replaces it, so the stored index always ends in 0..2.
            uint temp18 = ctx.R0;
            uint temp19 = ctx.R3;
            uint temp20 = temp18 - temp19;
            ctx.N = (int)temp20 < 0;
            ctx.V = (int)((temp18 ^ temp19) & (temp18 ^ temp20)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063F00, true);
                goto l_LAB_02063f00;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063EE0, 2, true);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R3;
            l_LAB_02063f00: ;
            // Every record not keyed 0xFFFF has its counter incremented on a miss, chosen or not;
            // the 16-bit store makes 0xFFFF wrap to 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F00, 3, true);
            ctx.R3 = Loads.Halfword(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write16(ctx.R2 + 2u, (ushort)ctx.R3);
            l_LAB_02063f06: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F00, 3, true);
            // Same signed index < 3 loop test as the first scan.
            ctx.R1 = ctx.R1 + 1u;
            uint temp21 = ctx.R1;
            uint temp22 = 3u;
            uint temp23 = temp21 - temp22;
            ctx.N = (int)temp23 < 0;
            ctx.V = (int)((temp21 ^ temp22) & (temp21 ^ temp23)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063EDE, true);
                goto l_LAB_02063ede;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F00, 8, true);
            // Loads the chosen index from the stack slot; R5 becomes the chosen record base +
            // index * 20, and R0 = base + 64 is the first argument of every helper call that
            // follows.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 20u;
            uint temp24 = ctx.R0 * ctx.R1;
            ctx.R1 = temp24;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 64u;
            uint temp25 = ctx.R4;
            uint temp26 = ctx.R1;
            uint temp27 = temp25 + temp26;
            ctx.N = (int)temp27 < 0;
            ctx.Z = temp27 == 0u;
            ctx.C = temp27 < temp25;
            ctx.V = (int)((temp25 ^ temp27) & (temp26 ^ temp27)) < 0;
            ctx.R5 = temp27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E088, true);
            // Return addresses are set with bit 0 on; PushActiveCall records the resume point used
            // if the callee unwinds.
            ctx.R14 = 0x02063F1Du;
            Recomp.PushActiveCall(0x02063F1Cu);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume here, return at once so it carries on
            // into the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F1Cu))
                return;
            l_LAB_02063f1c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F00, 2, true);
            // FUN_0202D894 runs only when FUN_0202E088 returned zero, with R1 = the word at base +
            // 60 and R2 = 0.
            uint temp28 = ctx.R0;
            ctx.Z = temp28 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063F2C, true);
                goto l_LAB_02063f2c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F20, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R4 + 60u);
            uint temp29 = ctx.R0;
            uint temp30 = 64u;
            uint temp31 = temp29 + temp30;
            ctx.C = temp31 < temp29;
            ctx.V = (int)((temp29 ^ temp31) & (temp30 ^ temp31)) < 0;
            ctx.R0 = temp31;
            uint temp32 = 0u;
            ctx.N = (int)temp32 < 0;
            ctx.Z = temp32 == 0u;
            ctx.R2 = temp32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
            ctx.R14 = 0x02063F2Du;
            Recomp.PushActiveCall(0x02063F2Cu);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F2Cu))
                return;
            l_LAB_02063f2c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F20, 5, true);
            // FUN_0202E128 receives base + 64 and the key in R1.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 64u;
            uint temp33 = ctx.R7;
            uint temp34 = 0u;
            uint temp35 = temp33 + temp34;
            ctx.N = (int)temp35 < 0;
            ctx.Z = temp35 == 0u;
            ctx.C = temp35 < temp33;
            ctx.V = (int)((temp33 ^ temp35) & (temp34 ^ temp35)) < 0;
            ctx.R1 = temp35;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x02063F37u;
            Recomp.PushActiveCall(0x02063F36u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F36u))
                return;
            l_LAB_02063f36: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F20, 4, true);
            ctx.R0 = ctx.R4;
            uint temp36 = ctx.R0;
            uint temp37 = 64u;
            uint temp38 = temp36 + temp37;
            ctx.N = (int)temp38 < 0;
            ctx.Z = temp38 == 0u;
            ctx.C = temp38 < temp36;
            ctx.V = (int)((temp36 ^ temp38) & (temp37 ^ temp38)) < 0;
            ctx.R0 = temp38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x02063F3Fu;
            Recomp.PushActiveCall(0x02063F3Eu);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F3Eu))
                return;
            l_LAB_02063f3e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F20, 1, true) + CPUTiming.FetchCycles(0x02063F40, 5, true);
            // R6 = the value returned by FUN_0202E0AC minus the key.
            ctx.R6 = ctx.R0 - ctx.R7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02063F68);
            // The limit is the word at offset 52 of a fixed address, loaded into both R1 and R0;
            // with a signed compare, R6 = 20 against a limit of 16 becomes 16, while R6 = 10 stays
            // 10.
            ctx.R0 = 34601228u;
            ctx.R1 = Loads.Word(ctx.R0 + 52u);
            ctx.R0 = Loads.Word(ctx.R0 + 52u);
            uint temp39 = ctx.R6;
            uint temp40 = ctx.R0;
            uint temp41 = temp39 - temp40;
            ctx.N = (int)temp41 < 0;
            ctx.V = (int)((temp39 ^ temp40) & (temp39 ^ temp41)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02063F4C, true);
                goto l_LAB_02063f4c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F40, 1, true);
            ctx.R6 = ctx.R1;
            l_LAB_02063f4c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F40, 6, true);
            // R4 is advanced by 64 so that R0 = base + 64; FUN_0202E19C gets the chosen record's
            // data pointer in R1 and R6 - 1 in R2.
            ctx.R4 = ctx.R4 + 64u;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5 + 4u;
            uint temp42 = ctx.R6;
            uint temp43 = 1u;
            uint temp44 = temp42 - temp43;
            ctx.N = (int)temp44 < 0;
            ctx.Z = temp44 == 0u;
            ctx.C = temp42 >= temp43;
            ctx.V = (int)((temp42 ^ temp43) & (temp42 ^ temp44)) < 0;
            ctx.R2 = temp44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x02063F59u;
            Recomp.PushActiveCall(0x02063F58u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F58u))
                return;
            l_LAB_02063f58: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02063F40, 4, true) + CPUTiming.FetchCycles(0x02063F60, 3, true);
            ctx.R1 = 0u;
            // Writes a zero byte at data + R6 - 1, then zeroes the counter and stores the key; the
            // byte store comes first, so with R6 = 0 it lands at offset 3 and the counter store
            // overwrites it.
            ctx.R0 = ctx.R5 + ctx.R6;
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R1);
            Memory.Write16(ctx.R5, (ushort)ctx.R7);
            // Returns the chosen record's data pointer, record + 4, in R0.
            uint temp45 = ctx.R5;
            uint temp46 = 4u;
            uint temp47 = temp45 + temp46;
            ctx.N = (int)temp47 < 0;
            ctx.Z = temp47 == 0u;
            ctx.C = temp47 < temp45;
            ctx.V = (int)((temp45 ^ temp47) & (temp46 ^ temp47)) < 0;
            ctx.R0 = temp47;
            uint temp48 = ctx.R13;
            uint temp49 = temp48;
            ctx.R3 = Memory.Read32(temp49);
            ctx.R4 = Memory.Read32(temp49 + 4u);
            ctx.R5 = Memory.Read32(temp49 + 8u);
            ctx.R6 = Memory.Read32(temp49 + 12u);
            ctx.R7 = Memory.Read32(temp49 + 16u);
            uint temp50 = Memory.Read32(temp49 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp49, 6, false);
            ctx.R13 = temp48 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp50, (temp50 & 1u) != 0u);
            // Same return dispatch as on the hit path, reporting this epilogue's address in any
            // jump error.
            if ((temp50 & 4294967294u) != retAddr)
            {
                uint target = temp50 & ~1u;
                switch (target)
                {
                    case 0x02063EB4: goto l_LAB_02063eb4;
                    case 0x02063EC8: goto l_LAB_02063ec8;
                    case 0x02063ECA: goto l_LAB_02063eca;
                    case 0x02063EDE: goto l_LAB_02063ede;
                    case 0x02063EF6: goto l_LAB_02063ef6;
                    case 0x02063F00: goto l_LAB_02063f00;
                    case 0x02063F06: goto l_LAB_02063f06;
                    case 0x02063F2C: goto l_LAB_02063f2c;
                    case 0x02063F4C: goto l_LAB_02063f4c;
                }
                if ((target - 0x02063EAAu) < 0xC2u)
                {
                    throw Recomp.JumpError("FUN_02063EA8", 0x02063F64u, temp50);
                }
                uint tempLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp50);
                Recomp.TailJump(ctx, tempLR, retAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp50 & 1u) << 5), 255);
        }
    }
}
