/*
 * Looks up a 16-bit key, read from offset 2 of the record R0 points to, in a three-entry table of
 * 0x1C-byte entries at 0x219ED3C, and returns in R0 the address four bytes into the chosen entry.
 * On a key match, that entry's halfword at +2 is cleared and the routine returns at once.
 * Otherwise it picks a slot: the first entry whose key is 0xFFFF wins unless an occupied counter
 * exceeds 0x7FFF, and failing that, the occupied entry with the largest counter at +2; every
 * occupied counter is incremented as the scan goes. The slot is then filled through calls on the
 * object at 0x219ED94 (FUN_0202E088, sometimes FUN_0202D894, then FUN_0202E128, FUN_0202E0AC and
 * FUN_0202E19C), after which its data is capped and terminated and its key and counter are set.
 * Guest registers and flags live in ctx, memory goes through Memory and Loads, and
 * Scheduler.Cycles is charged block by block so that pending events can run at block starts.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206DB08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206DB08);
            // The caller's R14 with bit 0 cleared is kept so that each popped return address can
            // be checked against it, which tells a plain return apart from a jump elsewhere.
            var returnAddress = ctx.R14 & 0xFFFFFFFE;
            // While a resume is pending, the matching TakePendingResume sends control straight to
            // the label where execution stopped, skipping the prologue. The code at those labels
            // reads the pushed frame through R13, so the frame from the interrupted run has to
            // still be on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206DB14))
                    goto L_0x0206DB14;
                if (Recomp.TakePendingResume(0x206DB2A))
                    goto L_0x0206DB2A;
                if (Recomp.TakePendingResume(0x206DB2C))
                    goto L_0x0206DB2C;
                if (Recomp.TakePendingResume(0x206DB40))
                    goto L_0x0206DB40;
                if (Recomp.TakePendingResume(0x206DB5A))
                    goto L_0x0206DB5A;
                if (Recomp.TakePendingResume(0x206DB64))
                    goto L_0x0206DB64;
                if (Recomp.TakePendingResume(0x206DB6A))
                    goto L_0x0206DB6A;
                if (Recomp.TakePendingResume(0x206DB82))
                    goto L_0x0206DB82;
                if (Recomp.TakePendingResume(0x206DB90))
                    goto L_0x0206DB90;
                if (Recomp.TakePendingResume(0x206DB9A))
                    goto L_0x0206DB9A;
                if (Recomp.TakePendingResume(0x206DBA0))
                    goto L_0x0206DBA0;
                if (Recomp.TakePendingResume(0x206DBAE))
                    goto L_0x0206DBAE;
                if (Recomp.TakePendingResume(0x206DBB8))
                    goto L_0x0206DBB8;
            }
            // Each block adds the fetch cost of its instructions to Scheduler.Cycles. Taken
            // branches add JumpCycles, and multi-register pushes and pops subtract
            // SequentialSaving.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB00, 6, true);

            Recomp.NoteBlock(ctx, 0x206DB08);
            // Events are polled only at block heads (here, 0x206DB14 and 0x206DB40), so every pass
            // through either scan loop gives HandleEvents a chance to run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206DB08);
            // Pushes R3-R7 and R14 into a 24-byte frame. The word at [R13], which holds the saved
            // R3, is later reused as the chosen slot index, so on the miss path R3 is restored
            // with that index rather than its entry value.
            var temp_r13_1 = ctx.R13;
            var temp_r13_2 = temp_r13_1 - 0x18;
            Memory.Write32(temp_r13_2 + 0, ctx.R3);
            Memory.Write32(temp_r13_2 + 4, ctx.R4);
            Memory.Write32(temp_r13_2 + 8, ctx.R5);
            Memory.Write32(temp_r13_2 + 12, ctx.R6);
            Memory.Write32(temp_r13_2 + 16, ctx.R7);
            Memory.Write32(temp_r13_2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_2, 6, true);
            ctx.R13 = temp_r13_1 - 0x18;
            // R6 holds the lookup key for the whole routine. R5 is the index for the match scan,
            // R4 the table base and R2 the 0x1C stride.
            ctx.R6 = Loads.Halfword(ctx.R0 + 0x2);
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBCC);
            ctx.R4 = 0x219ED3C;
            ctx.R2 = 0x1C;
            // Entering at the bound check means index 0 passes the first test and entry 0 is read
            // first.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB2C, true);
            goto L_0x0206DB2C;
        L_0x0206DB14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB00, 6, true);

            Recomp.NoteBlock(ctx, 0x206DB14);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206DB14);
            // Entry address is base + index * 0x1C; for example, index 2 gives 0x219ED3C + 0x38 =
            // 0x219ED74, whose first halfword is compared with the key.
            ctx.R1 = ctx.R5;
            var temp_r2_3 = ctx.R2 * ctx.R1;
            ctx.R1 = temp_r2_3;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R4 + ctx.R1;
            var temp_r11_1 = ctx.R6 - ctx.R3;
            ctx.Z = temp_r11_1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB2A, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206DB20, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBD0);
                // 0x219ED3E is the base + 2, so this clears the matched entry's halfword at +2. On
                // a hit, no other entry's counter changes.
                ctx.R2 = 0x219ED3E;
                ctx.R3 = 0;
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                var temp_r0_2 = ctx.R0;
                var temp_r1_2 = 0x4u;
                // R0 = entry + 4 is the result. The flag updates mirror the guest add and are not
                // read before the return.
                var temp_r12_1 = temp_r0_2 + temp_r1_2;
                ctx.N = (((int)(temp_r12_1)) < 0);
                ctx.Z = (temp_r12_1 == 0);
                ctx.C = (((uint)(temp_r12_1)) < ((uint)(temp_r0_2)));
                ctx.V = ((((int)((temp_r0_2 ^ temp_r12_1) & (temp_r1_2 ^ temp_r12_1)))) < 0);
                ctx.R0 = temp_r12_1;
                var temp_sp = ctx.R13;
                var addr_sp = temp_sp;
                ctx.R3 = Memory.Read32(addr_sp + 0);
                ctx.R4 = Memory.Read32(addr_sp + 4);
                ctx.R5 = Memory.Read32(addr_sp + 8);
                ctx.R6 = Memory.Read32(addr_sp + 12);
                ctx.R7 = Memory.Read32(addr_sp + 16);
                var __saved_r14 = Memory.Read32(addr_sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_sp, 6, false);
                ctx.R13 = temp_sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__saved_r14, (__saved_r14 & 1) != 0);

                // A pop back to the caller's own address ends the call here. Bit 5 of CPSR is the
                // Thumb flag, and it is taken from bit 0 of the popped return address.
                if ((__saved_r14 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__saved_r14 & 1u) << 5), 0xFF);
                    return;
                }

                // A popped address that is a label inside this routine resumes there.
                switch (__saved_r14 & ~1u)
                {
                    case 0x206DB14: goto L_0x0206DB14;
                    case 0x206DB2A: goto L_0x0206DB2A;
                    case 0x206DB2C: goto L_0x0206DB2C;
                    case 0x206DB40: goto L_0x0206DB40;
                    case 0x206DB5A: goto L_0x0206DB5A;
                    case 0x206DB64: goto L_0x0206DB64;
                    case 0x206DB6A: goto L_0x0206DB6A;
                    case 0x206DB90: goto L_0x0206DB90;
                    case 0x206DBAE: goto L_0x0206DBAE;
                }
                // An address below 0x206DB0A (the unsigned subtraction wraps) or 210 or more bytes
                // past it leaves through IndirectJump and TailJump. An in-range address with no
                // label raises JumpError.
                if ((__saved_r14 & ~1u) - 0x206DB0Au >= 210)
                {
                    {
                        var _caller = ctx.R14;
                        Recomp.IndirectJump(ctx, __saved_r14);
                        Recomp.TailJump(ctx, _caller, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__saved_r14 & 1u) << 5), 0xFF);
                    return;
                }

                throw Recomp.JumpError("FUN_0206DB08", 0x206DB28, __saved_r14);
            }
        L_0x0206DB2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB20, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
        L_0x0206DB2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB20, 2, true);
            var temp_r0_3 = ctx.R5;
            var temp_r1_3 = 0x3u;
            var temp_r4_1 = temp_r0_3 - temp_r1_3;
            ctx.N = (((int)(temp_r4_1)) < 0);
            ctx.V = ((((int)((temp_r0_3 ^ temp_r1_3) & (temp_r0_3 ^ temp_r4_1)))) < 0);
            // N != V after R5 - 3 is the signed less-than test, so entries 0, 1 and 2 are all
            // tried before falling through to slot selection.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB14, true);
                goto L_0x0206DB14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB20, 8, true);
            // No match: R3 = 0xFFFFFFFF (-1 signed) is the best score so far, so entry 0 always
            // replaces it and the -1 stored at [R13] never survives the scan. R12 and R7 get
            // 0x7FFF (0xFFFFFFFF >> 17), the score given to an entry keyed 0xFFFF, and R5 gets
            // 0xFFFF (>> 16), the key that selects that scoring path.
            ctx.R3 = 0;
            ctx.R3 = ~ctx.R3;
            ctx.R0 = ctx.R3 >> 17;
            Memory.Write32(ctx.R13, ctx.R3);
            ctx.R2 = 0;
            ctx.R12 = ctx.R0;
            ctx.R7 = ctx.R0;
            ctx.R5 = ctx.R3 >> 16;
        L_0x0206DB40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB40, 8, true);

            Recomp.NoteBlock(ctx, 0x206DB40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206DB40);
            ctx.R0 = 0x1C;
            ctx.R1 = ctx.R2;
            var temp_r2_7 = ctx.R0 * ctx.R1;
            ctx.R1 = temp_r2_7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBCC);
            ctx.R0 = 0x219ED3C;
            // R4 keeps this entry's address for the counter read and write at +2.
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            var temp_r0_5 = ctx.R0 - ctx.R5;
            ctx.Z = temp_r0_5 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB5A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB40, 2, true);
                var temp_r12_2 = ctx.R3;
                var temp_r1_5 = ctx.R7;
                var temp_r0_6 = temp_r12_2 - temp_r1_5;
                ctx.N = (((int)(temp_r0_6)) < 0);
                ctx.V = ((((int)((temp_r12_2 ^ temp_r1_5) & (temp_r12_2 ^ temp_r0_6)))) < 0);
                // An entry keyed 0xFFFF scores 0x7FFF and is recorded only if the best so far is
                // signed-below 0x7FFF. It therefore beats any earlier counter up to 0x7FFF, later
                // 0xFFFF entries never displace it, and its own counter is not incremented.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB6A, true);
                    goto L_0x0206DB6A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB40, 3, true);
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB6A, true);
                goto L_0x0206DB6A;
            }
        L_0x0206DB5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB40, 3, true);
            // For an occupied entry, its counter replaces the best only when strictly greater, so
            // ties keep the earlier index; for example, counters 3, 7, 7 pick index 1.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x2);
            var temp_r12_3 = ctx.R3;
            var temp_r1_6 = ctx.R0;
            var temp_r0_7 = temp_r12_3 - temp_r1_6;
            ctx.N = (((int)(temp_r0_7)) < 0);
            ctx.V = ((((int)((temp_r12_3 ^ temp_r1_6) & (temp_r12_3 ^ temp_r0_7)))) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB64, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB60, 2, true);
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R0;
            }
        L_0x0206DB64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB60, 3, true);
            // Every occupied entry's counter gains one after it is compared, chosen or not. The
            // 16-bit store wraps 0xFFFF to 0.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x2);
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write16(ctx.R4 + 0x2, (ushort)ctx.R0);
        L_0x0206DB6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB60, 3, true);
            ctx.R2 = ctx.R2 + 0x1;
            var temp_r2_9 = ctx.R2;
            var temp_r1_7 = 0x3u;
            var temp_r0_8 = temp_r2_9 - temp_r1_7;
            ctx.N = (((int)(temp_r0_8)) < 0);
            ctx.V = ((((int)((temp_r2_9 ^ temp_r1_7) & (temp_r2_9 ^ temp_r0_8)))) < 0);
            // Repeats the selection scan for R2 = 0, 1, 2.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB40, true);
                goto L_0x0206DB40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB60, 8, true) + CPUTiming.FetchCycles(0x206DB80, 1, true);
            // [R13] now holds an index from 0 to 2. R4 becomes that entry's address (for example,
            // index 1 gives 0x219ED58), and R0 becomes the object at 0x219ED94.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x1C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBD4);
            ctx.R7 = 0x219ED94;
            var temp_r2_12 = ctx.R0 * ctx.R1;
            ctx.R1 = temp_r2_12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBCC);
            ctx.R5 = 0x219ED3C;
            ctx.R0 = ctx.R7;
            var temp_r2_13 = ctx.R5;
            var temp_r1_10 = ctx.R1;
            var temp_r0_10 = temp_r2_13 + temp_r1_10;
            ctx.N = (((int)(temp_r0_10)) < 0);
            ctx.Z = (temp_r0_10 == 0);
            ctx.C = (((uint)(temp_r0_10)) < ((uint)(temp_r2_13)));
            ctx.V = ((((int)((temp_r2_13 ^ temp_r0_10) & (temp_r1_10 ^ temp_r0_10)))) < 0);
            ctx.R4 = temp_r0_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E088, true);
            // R14 gets the return address with bit 0 set, marking a Thumb return. If the call
            // unwinds, this routine returns unless TryResumeAt lets it continue at the label after
            // the call.
            ctx.R14 = 0x206DB83;
            Recomp.PushActiveCall(0x206DB82);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DB82))
                return;
        L_0x0206DB82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB80, 2, true);

            var temp_r0_11 = ctx.R0;
            ctx.Z = (temp_r0_11 == 0);
            // FUN_0202D894 runs only when FUN_0202E088 returned 0. It gets R0 = 0x219ED94, R1 =
            // the word at base + 0x54 (just past the three 0x1C-byte entries) and R2 = 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DB90, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB80, 5, true);
                ctx.R1 = Loads.Word(ctx.R5 + 0x54);
                var temp_r7_5 = ctx.R7;
                var temp_r6_2 = 0u;
                var temp_r0_13 = temp_r7_5 + temp_r6_2;
                ctx.C = (((uint)(temp_r0_13)) < ((uint)(temp_r7_5)));
                ctx.V = ((((int)((temp_r7_5 ^ temp_r0_13) & (temp_r6_2 ^ temp_r0_13)))) < 0);
                ctx.R0 = temp_r0_13;
                var temp_r2_16 = 0x0u;
                ctx.N = (((int)(temp_r2_16)) < 0);
                ctx.Z = (temp_r2_16 == 0);
                ctx.R2 = temp_r2_16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202D894, true);
                ctx.R14 = 0x206DB91;
                Recomp.PushActiveCall(0x206DB90);
                Funcs.FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DB90))
                    return;
            }
        L_0x0206DB90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB80, 5, true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBD4);
            ctx.R5 = 0x219ED94;
            // FUN_0202E128 gets the key in R1. FUN_0202E0AC is then called on the same object, and
            // its R0 result feeds the length computed below.
            ctx.R1 = ctx.R6;
            var temp_r1_13 = ctx.R5;
            var temp_r0_15 = 0u;
            var temp_r12_4 = temp_r1_13 + temp_r0_15;
            ctx.N = (((int)(temp_r12_4)) < 0);
            ctx.Z = (temp_r12_4 == 0);
            ctx.C = (((uint)(temp_r12_4)) < ((uint)(temp_r1_13)));
            ctx.V = ((((int)((temp_r1_13 ^ temp_r12_4) & (temp_r0_15 ^ temp_r12_4)))) < 0);
            ctx.R0 = temp_r12_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E128, true);
            ctx.R14 = 0x206DB9B;
            Recomp.PushActiveCall(0x206DB9A);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DB9A))
                return;
        L_0x0206DB9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DB80, 3, true);

            var temp_r7_7 = ctx.R5;
            var temp_r1_15 = 0x0u;
            var temp_r0_17 = temp_r7_7 + temp_r1_15;
            ctx.N = (((int)(temp_r0_17)) < 0);
            ctx.Z = (temp_r0_17 == 0);
            ctx.C = (((uint)(temp_r0_17)) < ((uint)(temp_r7_7)));
            ctx.V = ((((int)((temp_r7_7 ^ temp_r0_17) & (temp_r1_15 ^ temp_r0_17)))) < 0);
            ctx.R0 = temp_r0_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E0AC, true);
            ctx.R14 = 0x206DBA1;
            Recomp.PushActiveCall(0x206DBA0);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DBA0))
                return;
        L_0x0206DBA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBA0, 6, true);
            var temp_r1_17 = ctx.R0;
            var temp_r0_18 = ctx.R6;
            // R5 = result minus key, capped by a signed compare at the word stored at 0x2100800.
            // For example, result 0x30 and key 0x10 give 0x20, which becomes 0x18 if that word is
            // 0x18.
            ctx.R5 = temp_r1_17 - temp_r0_18;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBD8);
            ctx.R0 = 0x2100800;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0);
            var temp_r1_19 = ctx.R5;
            var temp_r0_20 = ctx.R0;
            var temp_r2_15 = temp_r1_19 - temp_r0_20;
            ctx.N = (((int)(temp_r2_15)) < 0);
            ctx.V = ((((int)((temp_r1_19 ^ temp_r0_20) & (temp_r1_19 ^ temp_r2_15)))) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206DBAE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBA0, 1, true);
                ctx.R5 = ctx.R1;
            }
        L_0x0206DBAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBA0, 5, true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DBD4);
            ctx.R0 = 0x219ED94;
            // FUN_0202E19C gets the object, the chosen entry's data address (entry + 4) and the
            // capped length minus one.
            ctx.R1 = ctx.R4 + 0x4;
            var temp_r0_22 = ctx.R5;
            var temp_r2_17 = 0x1u;
            var temp_r2_18 = temp_r0_22 - temp_r2_17;
            ctx.N = (((int)(temp_r2_18)) < 0);
            ctx.Z = (temp_r2_18 == 0);
            ctx.C = (((uint)(temp_r0_22)) >= ((uint)(temp_r2_17)));
            ctx.V = ((((int)((temp_r0_22 ^ temp_r2_17) & (temp_r0_22 ^ temp_r2_18)))) < 0);
            ctx.R2 = temp_r2_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E19C, true);
            ctx.R14 = 0x206DBB9;
            Recomp.PushActiveCall(0x206DBB8);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DBB8))
                return;
        L_0x0206DBB8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206DBA0, 4, true) + CPUTiming.FetchCycles(0x206DBC0, 5, true);


            // R5 is rounded down to even, and a zero halfword is written at entry + 2 + R5, the
            // last halfword of the first R5 data bytes; for example, R5 = 7 becomes 6 and the zero
            // lands at entry + 8. With R5 = 0 that write hits the counter, which is cleared next
            // anyway, and then the key goes to +0.
            ctx.R0 = 0x1;
            ctx.R5 = ctx.R5 & ~ctx.R0;
            ctx.R1 = 0;
            ctx.R0 = ctx.R4 + ctx.R5;
            Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
            Memory.Write16(ctx.R4 + 0x2, (ushort)ctx.R1);
            Memory.Write16(ctx.R4 + 0x0, (ushort)ctx.R6);
            var temp_r0_26 = ctx.R4;
            var temp_r1_24 = 0x4u;
            // Returns entry + 4 in R0, the same as the hit path.
            var temp_r12_6 = temp_r0_26 + temp_r1_24;
            ctx.N = (((int)(temp_r12_6)) < 0);
            ctx.Z = (temp_r12_6 == 0);
            ctx.C = (((uint)(temp_r12_6)) < ((uint)(temp_r0_26)));
            ctx.V = ((((int)((temp_r0_26 ^ temp_r12_6) & (temp_r1_24 ^ temp_r12_6)))) < 0);
            ctx.R0 = temp_r12_6;
            var temp_sp_2 = ctx.R13;
            var addr_sp_2 = temp_sp_2;
            ctx.R3 = Memory.Read32(addr_sp_2 + 0);
            ctx.R4 = Memory.Read32(addr_sp_2 + 4);
            ctx.R5 = Memory.Read32(addr_sp_2 + 8);
            ctx.R6 = Memory.Read32(addr_sp_2 + 12);
            ctx.R7 = Memory.Read32(addr_sp_2 + 16);
            var __saved_r14_2 = Memory.Read32(addr_sp_2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_sp_2, 6, false);
            ctx.R13 = temp_sp_2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__saved_r14_2, (__saved_r14_2 & 1) != 0);

            if ((__saved_r14_2 & ~1u) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__saved_r14_2 & 1u) << 5), 0xFF);
                return;
            }

            // Same exit handling as the hit path, but JumpError below reports 0x206DBC8 as the
            // site instead of 0x206DB28.
            switch (__saved_r14_2 & ~1u)
            {
                case 0x206DB14: goto L_0x0206DB14;
                case 0x206DB2A: goto L_0x0206DB2A;
                case 0x206DB2C: goto L_0x0206DB2C;
                case 0x206DB40: goto L_0x0206DB40;
                case 0x206DB5A: goto L_0x0206DB5A;
                case 0x206DB64: goto L_0x0206DB64;
                case 0x206DB6A: goto L_0x0206DB6A;
                case 0x206DB90: goto L_0x0206DB90;
                case 0x206DBAE: goto L_0x0206DBAE;
            }
            if ((__saved_r14_2 & ~1u) - 0x206DB0Au >= 210)
            {
                {
                    var _caller = ctx.R14;
                    Recomp.IndirectJump(ctx, __saved_r14_2);
                    Recomp.TailJump(ctx, _caller, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__saved_r14_2 & 1u) << 5), 0xFF);
                return;
            }

            throw Recomp.JumpError("FUN_0206DB08", 0x206DBC8, __saved_r14_2);
        }
    }
}
