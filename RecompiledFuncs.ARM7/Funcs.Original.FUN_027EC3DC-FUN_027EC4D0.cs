/*
 * Runs translated ARM7 routines against a shared RecompContext. Each method charges Scheduler
 * cycles, services due events, moves registers through emulated memory, and returns by checking
 * the popped link register against the one it entered with. Two short routines hand the constant
 * 16777216 to external routines in opposite orders. Two search routines walk a table of 28-byte
 * records whose base and limits come from a structure reached through a literal word; their loop
 * is split into blocks that call each other and share state only through registers and the frame
 * pushed at entry. Calls that can be interrupted register resume points, so a pending resume
 * re-enters just after the matching call.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pushes R4 and LR, then calls FUN_037FBCA4 with R0 = 16777216 and R1 = a literal word,
        /// then FUN_037FBDD4. R4 holds the constant across the first call so it can be reloaded
        /// into R0 for the second.
        /// </summary>
        public static void FUN_027EC3DC(RecompContext ctx)
        {
            // Reports entry at this routine's own address, which is also the block key used for
            // NoteBlock and HandleEvents below.
            Recomp.NoteEntry(41862108u);
            // Entry LR with bit 0 (the Thumb flag) cleared; the epilogue compares the popped
            // return address with it to tell an ordinary return from a redirected one.
            uint R14 = ctx.R14 & 4294967294u;
            int resumePoint = 0;
            // A pending resume keyed on one of the two call-return addresses skips the blocks
            // before it. Point 1 continues after FUN_037FBCA4, and point 2 goes straight to the
            // epilogue after FUN_037FBDD4.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41862128u))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(41862136u))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0)
            {
                // The block's fixed cost is charged first, and events are serviced once the
                // running count reaches the next deadline, before any register or memory work.
                Scheduler.Cycles += 36;
                Recomp.NoteBlock(ctx, 41862108u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41862108u);
                }
                uint R13 = ctx.R13;
                // Stores R4 at SP-8 and LR at SP-4, as a full-descending push, then lowers SP by
                // 8. The epilogue reads the same two words back.
                uint addr67 = R13 - 8u;
                Memory.Write32(addr67, ctx.R4);
                Memory.Write32(addr67 + 4u, ctx.R14);
                // Credits back the saving CPUTiming reports for two sequential word accesses at
                // that address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr67, 2);
                ctx.R13 = R13 - 8u;
                // R1 comes from the literal word at 41862144, which lies just past this routine's
                // code.
                ctx.R1 = Loads.Word(41862144u);
                ctx.R4 = 16777216u;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 4;
                // LR is set to the address of the following block, so the callee returns there.
                // The same value is pushed as the active call and is the resume key checked at
                // entry.
                ctx.R14 = 41862128u;
                Recomp.PushActiveCall(41862128);
                FUN_037FBCA4(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and TryResumeAt declines this return address, the
                // method returns at once, leaving the frame pushed and the rest of the body
                // unexecuted.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862128u))
                {
                    return;
                }
            }
            // Reached on the normal path or on a resume at 41862128. R0 is refilled from R4 for
            // the second call.
            if (resumePoint <= 1)
            {
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41862136u;
                Recomp.PushActiveCall(41862136);
                FUN_037FBDD4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862136u))
                {
                    return;
                }
            }
            // Epilogue: restores R4 and LR from the two-word frame and raises SP by 8, then treats
            // the popped LR as the return target.
            Scheduler.Cycles += 10;
            uint R130 = ctx.R13;
            uint addr168 = R130;
            ctx.R4 = Memory.Read32(addr168);
            ctx.R14 = Memory.Read32(addr168 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr168, 2);
            ctx.R13 = R130 + 8u;
            uint jumpAddr269 = ctx.R14;
            // Charges the jump cost, passing whether bit 0 of the target is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr269, (jumpAddr269 & 1u) != (uint)0);
            // Equal masked addresses mean an ordinary return to the caller, and the code falls
            // through to the CPSR update.
            if ((jumpAddr269 & 4294967294u) != R14)
            {
                // Unsigned subtraction makes targets below 41862110 wrap to large values, so only
                // targets from 41862110 through 41862143, inside this routine, throw. For example,
                // 41862120 - 41862110 = 10, which is below 34.
                if (((jumpAddr269 & 4294967294u) - 41862110u) < 34u)
                {
                    throw Recomp.JumpError("FUN_027EC3DC", 41862140u, jumpAddr269);
                }
                // Any other target goes through IndirectJump, and TailJump is then given the
                // popped LR and the entry LR.
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddr269);
                Recomp.TailJump(ctx, savedLR, R14);
            }
            // Clears CPSR bit 5 (mask 4294967263) and sets it from bit 0 of LR, so the Thumb state
            // after return follows the return address's low bit, as an ARM BX does.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        
        /// <summary>
        /// Uses the same frame and return handling as FUN_027EC3DC. It calls FUN_037FBE0C with R0 =
        /// 16777216 first, then FUN_037FBCA4 with the same R0 and R1 = 0.
        /// </summary>
        public static void FUN_027EC404(RecompContext ctx)
        {
            Recomp.NoteEntry(41862148u);
            uint R140 = ctx.R14 & 4294967294u;
            int resumePoint = 0;
            // The resume keys are the return addresses of its two calls, 41862164 and 41862176.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41862164u))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(41862176u))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0)
            {
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 41862148u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41862148u);
                }
                uint R13 = ctx.R13;
                uint addr67 = R13 - 8u;
                Memory.Write32(addr67, ctx.R4);
                Memory.Write32(addr67 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr67, 2);
                ctx.R13 = R13 - 8u;
                ctx.R4 = 16777216u;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41862164u;
                Recomp.PushActiveCall(41862164);
                FUN_037FBE0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862164u))
                {
                    return;
                }
            }
            if (resumePoint <= 1)
            {
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R4;
                // R1 is cleared for this call, where FUN_027EC3DC passes its literal word instead.
                ctx.R1 = 0u;
                Scheduler.Cycles += 4;
                ctx.R14 = 41862176u;
                Recomp.PushActiveCall(41862176);
                FUN_037FBCA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862176u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 10;
            uint R130 = ctx.R13;
            uint addr168 = R130;
            ctx.R4 = Memory.Read32(addr168);
            ctx.R14 = Memory.Read32(addr168 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr168, 2);
            ctx.R13 = R130 + 8u;
            uint jumpAddr269 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr269, (jumpAddr269 & 1u) != (uint)0);
            // Same return check as FUN_027EC3DC; here the guarded range is 41862150 through
            // 41862183.
            if ((jumpAddr269 & 4294967294u) != R140)
            {
                if (((jumpAddr269 & 4294967294u) - 41862150u) < 34u)
                {
                    throw Recomp.JumpError("FUN_027EC404", 41862180u, jumpAddr269);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddr269);
                Recomp.TailJump(ctx, savedLR, R140);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        
        /// <summary>
        /// Searches 28-byte records for one that FUN_027EAFF8 accepts for the pointer given in R0,
        /// and leaves the result in R0. The result is 0 if bit 0 of the halfword at that pointer is
        /// set, the record's index on a match, or 255 otherwise. The loop and exit blocks after it
        /// depend on the 24-byte frame and on the R4–R8 values set here.
        /// </summary>
        public static void FUN_027EC428(RecompContext ctx)
        {
            // There are no resume points here, because this block makes no pushed calls and only
            // transfers to other blocks.
            Recomp.NoteEntry(41862184u);
            uint R140 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 40;
            Recomp.NoteBlock(ctx, 41862184u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41862184u);
            }
            uint R13 = ctx.R13;
            uint addr67 = R13 - 24u;
            Memory.Write32(addr67, ctx.R4);
            Memory.Write32(addr67 + 4u, ctx.R5);
            Memory.Write32(addr67 + 8u, ctx.R6);
            Memory.Write32(addr67 + 12u, ctx.R7);
            Memory.Write32(addr67 + 16u, ctx.R8);
            Memory.Write32(addr67 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr67, 6);
            ctx.R13 = R13 - 24u;
            // R8 keeps the caller's pointer for every FUN_027EAFF8 call in the loop.
            ctx.R8 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R8);
            // Only the low bit of the halfword is tested. When it is set, R0 becomes 0 and
            // static_2_027EC4C4 returns that R0 unchanged.
            uint var69 = ctx.R0 & 1u;
            ctx.N = (int)var69 < 0;
            ctx.Z = var69 == 0u;
            if ((!ctx.Z))
            {
                ctx.R0 = 0u;
            }
            uint retAddr70;
            if ((!ctx.Z))
            {
                Scheduler.Cycles += 22;
                retAddr70 = ctx.R14;
                static_2_027EC4C4(ctx);
                Recomp.TailJump(ctx, retAddr70, R140);
                return;
            }
            Scheduler.Cycles += 30;
            // R4 holds the address of the structure pointer, taken from the literal at 41862348,
            // so the loop can re-read the pointer after each call. R0 is the pointer itself.
            ctx.R4 = Loads.Word(41862348u);
            ctx.R0 = Loads.Word(ctx.R4);
            // The halfword at pointer + 1328 limits how many non-empty records are tried.
            ctx.R1 = ctx.R0 + 1280u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 48u);
            uint var71 = ctx.R1;
            uint imm72 = 1u;
            uint var73 = var71 - imm72;
            ctx.N = (int)var73 < 0;
            ctx.Z = var73 == 0u;
            ctx.C = var71 >= imm72;
            ctx.V = (int)((var71 ^ imm72) & (var71 ^ var73)) < 0;
            uint var74;
            // Carry clear or zero after subtracting 1 means the limit is 0 or 1 (for example, 1 -
            // 1 = 0 sets Z). No search is done, and static_2_027EC4C0 returns 255.
            if (((!ctx.C) || (ctx.Z)))
            {
                Scheduler.Cycles += 22;
                var74 = ctx.R14;
                static_2_027EC4C0(ctx);
                Recomp.TailJump(ctx, var74, R140);
                return;
            }
            Scheduler.Cycles += 22;
            // The record array starts at the word at pointer + 796. R5 points at its second record
            // (offset 28) and R6 = 1 is that record's index, so record 0 is never examined. R7
            // counts non-empty records tried.
            ctx.R1 = Loads.Word(ctx.R0 + 796u);
            ctx.R7 = 0u;
            ctx.R5 = ctx.R1 + 28u;
            ctx.R6 = 1u;
            Scheduler.Cycles += 22;
            uint retAddr75 = ctx.R14;
            // Enters the loop test. The loop runs by FUN_027EC4B0 and static_2_027EC46C calling
            // each other, so every record visited adds nested C# calls.
            FUN_027EC4B0(ctx);
            Recomp.TailJump(ctx, retAddr75, R140);
        }
        
        /// <summary>
        /// Loop body of FUN_027EC428's search. It examines the record at R5 with index R6, then
        /// either leaves through an exit block or advances to the next record and re-enters
        /// FUN_027EC4B0.
        /// </summary>
        public static void static_2_027EC46C(RecompContext ctx)
        {
            Recomp.NoteEntry(41862252u);
            uint R140 = ctx.R14 & 4294967294u;
            int resumePoint = 0;
            // A resume at 41862276 continues after FUN_027EAFF8; a resume at 41862312 goes
            // straight to advancing to the next record.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41862276u))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(41862312u))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0)
            {
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 41862252u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41862252u);
                }
                // A record whose first halfword is 0 is skipped: it is not passed to FUN_027EAFF8
                // and does not count toward R7.
                ctx.R1 = Loads.Halfword(ctx.R5);
                uint av76 = ctx.R1;
                uint bv77 = 0u;
                uint res78 = av76 - bv77;
                ctx.N = (int)res78 < 0;
                ctx.Z = res78 == 0u;
                ctx.C = av76 >= bv77;
                ctx.V = (int)((av76 ^ bv77) & (av76 ^ res78)) < 0;
                if ((ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    // Setting resumePoint to 2 makes the shared advance step below run without the
                    // result check.
                    resumePoint = 2;
                }
                else
                {
                    Scheduler.Cycles += 12;
                    ctx.R1 = ctx.R8;
                    // FUN_027EAFF8 receives the record's data after its first word (R5 + 4) in R0
                    // and the caller's pointer in R1; its result comes back in R0.
                    ctx.R0 = ctx.R5 + 4u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41862276u;
                    Recomp.PushActiveCall(41862276);
                    FUN_027EAFF8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862276u))
                    {
                        return;
                    }
                    resumePoint = 1;
                }
            }
            if (resumePoint == 1)
            {
                Scheduler.Cycles += 12;
                uint av79 = ctx.R0;
                uint bv80 = 0u;
                uint res81 = av79 - bv80;
                ctx.N = (int)res81 < 0;
                ctx.Z = res81 == 0u;
                ctx.C = av79 >= bv80;
                ctx.V = (int)((av79 ^ bv80) & (av79 ^ res81)) < 0;
                // A nonzero result is a match: R0 becomes the record index R6, and
                // static_2_027EC4C4 returns it.
                if ((!ctx.Z))
                {
                    ctx.R0 = ctx.R6;
                }
                uint retAddr82;
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    retAddr82 = ctx.R14;
                    static_2_027EC4C4(ctx);
                    Recomp.TailJump(ctx, retAddr82, R140);
                    return;
                }
                Scheduler.Cycles += 28;
                // The structure pointer is re-read through R4 because the call's result overwrote
                // R0.
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R7 = ctx.R7 + 1u;
                ctx.R1 = ctx.R0 + 1280u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 48u);
                uint av83 = ctx.R7;
                uint res85 = av83 - ctx.R1;
                ctx.N = (int)res85 < 0;
                ctx.Z = res85 == 0u;
                ctx.C = av83 >= ctx.R1;
                ctx.V = (int)((av83 ^ ctx.R1) & (av83 ^ res85)) < 0;
                // Stops with 255 once the count of non-empty records tried reaches the limit at
                // pointer + 1328. With a limit of 3, for example, the third non-matching non-empty
                // record ends the search.
                if ((ctx.C))
                {
                    Scheduler.Cycles += 22;
                    uint var86 = ctx.R14;
                    static_2_027EC4C0(ctx);
                    Recomp.TailJump(ctx, var86, R140);
                    return;
                }
            }
            // Moves the index and record pointer forward by one 28-byte record and returns to the
            // loop test.
            Scheduler.Cycles += 8;
            ctx.R6 = ctx.R6 + 1u;
            ctx.R5 = ctx.R5 + 28u;
            FUN_027EC4B0(ctx);
        }
        
        /// <summary>
        /// Loop test of FUN_027EC428's search. While R6 is below the halfword at structure pointer
        /// + 802, it continues with static_2_027EC46C; otherwise it pops the six-word frame and
        /// returns 255. R0 must hold the structure pointer on entry.
        /// </summary>
        public static void FUN_027EC4B0(RecompContext ctx)
        {
            Recomp.NoteEntry(41862320u);
            uint R140 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 41862320u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41862320u);
            }
            // The record count is at pointer + 802. Because R6 starts at 1, a count of 0 or 1 ends
            // the search at once.
            ctx.R1 = ctx.R0 + 768u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 34u);
            uint av87 = ctx.R6;
            uint bv88 = ctx.R1;
            uint res89 = av87 - bv88;
            ctx.N = (int)res89 < 0;
            ctx.Z = res89 == 0u;
            ctx.C = av87 >= bv88;
            ctx.V = (int)((av87 ^ bv88) & (av87 ^ res89)) < 0;
            uint retAddr90;
            if ((!ctx.C))
            {
                Scheduler.Cycles += 22;
                retAddr90 = ctx.R14;
                static_2_027EC46C(ctx);
                Recomp.TailJump(ctx, retAddr90, R140);
                return;
            }
            // No match among the records: R0 = 255, then R4–R8 and LR are restored from the frame
            // FUN_027EC428 pushed and SP is raised by 24.
            Scheduler.Cycles += 14;
            ctx.R0 = 255u;
            uint R13 = ctx.R13;
            uint addr1 = R13;
            ctx.R4 = Memory.Read32(addr1);
            ctx.R5 = Memory.Read32(addr1 + 4u);
            ctx.R6 = Memory.Read32(addr1 + 8u);
            ctx.R7 = Memory.Read32(addr1 + 12u);
            ctx.R8 = Memory.Read32(addr1 + 16u);
            ctx.R14 = Memory.Read32(addr1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6);
            ctx.R13 = R13 + 24u;
            uint jumpAddr91 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr91, (jumpAddr91 & 1u) != (uint)0);
            if ((jumpAddr91 & 4294967294u) != R140)
            {
                // The guarded range, 41862322 through 41862347, covers the shared code up to the
                // literal word at 41862348.
                if (((jumpAddr91 & 4294967294u) - 41862322u) < 26u)
                {
                    throw Recomp.JumpError("FUN_027EC4B0", 41862344u, jumpAddr91);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddr91);
                Recomp.TailJump(ctx, savedLR, R140);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        
        /// <summary>
        /// Exit block that sets R0 to 255 and pops FUN_027EC428's six-word frame. It is used when
        /// the limit at pointer + 1328 is at most 1, or when that limit is reached during the loop.
        /// </summary>
        public static void static_2_027EC4C0(RecompContext ctx)
        {
            Recomp.NoteEntry(41862336u);
            uint R140 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 41862336u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41862336u);
            }
            ctx.R0 = 255u;
            uint R13 = ctx.R13;
            uint addr1 = R13;
            ctx.R4 = Memory.Read32(addr1);
            ctx.R5 = Memory.Read32(addr1 + 4u);
            ctx.R6 = Memory.Read32(addr1 + 8u);
            ctx.R7 = Memory.Read32(addr1 + 12u);
            ctx.R8 = Memory.Read32(addr1 + 16u);
            ctx.R14 = Memory.Read32(addr1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6);
            ctx.R13 = R13 + 24u;
            uint jumpAddr91 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr91, (jumpAddr91 & 1u) != (uint)0);
            if ((jumpAddr91 & 4294967294u) != R140)
            {
                // The guarded range, 41862338 through 41862347, ends where FUN_027EC4B0's does.
                if (((jumpAddr91 & 4294967294u) - 41862338u) < 10u)
                {
                    throw Recomp.JumpError("static_2_027EC4C0", 41862344u, jumpAddr91);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddr91);
                Recomp.TailJump(ctx, savedLR, R140);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        
        /// <summary>
        /// Exit block that pops the six-word frame without touching R0, so the caller's R0 is
        /// returned: 0 for the flag case, or the matched index.
        /// </summary>
        public static void static_2_027EC4C4(RecompContext ctx)
        {
            Recomp.NoteEntry(41862340u);
            uint R140 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 41862340u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41862340u);
            }
            uint R13 = ctx.R13;
            uint addr1 = R13;
            ctx.R4 = Memory.Read32(addr1);
            ctx.R5 = Memory.Read32(addr1 + 4u);
            ctx.R6 = Memory.Read32(addr1 + 8u);
            ctx.R7 = Memory.Read32(addr1 + 12u);
            ctx.R8 = Memory.Read32(addr1 + 16u);
            ctx.R14 = Memory.Read32(addr1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6);
            ctx.R13 = R13 + 24u;
            uint jumpAddr91 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr91, (jumpAddr91 & 1u) != (uint)0);
            if ((jumpAddr91 & 4294967294u) != R140)
            {
                // The guarded range here is 41862342 through 41862347.
                if (((jumpAddr91 & 4294967294u) - 41862342u) < 6u)
                {
                    throw Recomp.JumpError("static_2_027EC4C4", 41862344u, jumpAddr91);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddr91);
                Recomp.TailJump(ctx, savedLR, R140);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        
        /// <summary>
        /// Runs the same kind of search as FUN_027EC428 for the pointer in R0, and also tracks the
        /// first empty record's index in R10. It pushes R4–R10 and LR (32 bytes), and its loop body
        /// static_2_027EC51C works on the registers set up here.
        /// </summary>
        public static void FUN_027EC4D0(RecompContext ctx)
        {
            Recomp.NoteEntry(41862352u);
            uint R140 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 56;
            Recomp.NoteBlock(ctx, 41862352u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41862352u);
            }
            uint R13 = ctx.R13;
            uint addr182 = R13 - 32u;
            Memory.Write32(addr182, ctx.R4);
            Memory.Write32(addr182 + 4u, ctx.R5);
            Memory.Write32(addr182 + 8u, ctx.R6);
            Memory.Write32(addr182 + 12u, ctx.R7);
            Memory.Write32(addr182 + 16u, ctx.R8);
            Memory.Write32(addr182 + 20u, ctx.R9);
            Memory.Write32(addr182 + 24u, ctx.R10);
            Memory.Write32(addr182 + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr182, 8);
            ctx.R13 = R13 - 32u;
            // R5 holds the address of the structure pointer from the literal at 41862668, R4 holds
            // the caller's pointer, and R6 points at the word at structure + 796 that gives the
            // record array.
            ctx.R5 = Loads.Word(41862668u);
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R6 = ctx.R0 + 796u;
            // If bit 0 of the halfword at the caller's pointer is set, R0 becomes 0 and control
            // goes to static_2_027EC604.
            uint var84 = ctx.R1 & 1u;
            ctx.N = (int)var84 < 0;
            ctx.Z = var84 == 0u;
            if ((!ctx.Z))
            {
                ctx.R0 = 0u;
            }
            uint retAddr85;
            if ((!ctx.Z))
            {
                Scheduler.Cycles += 22;
                retAddr85 = ctx.R14;
                static_2_027EC604(ctx);
                Recomp.TailJump(ctx, retAddr85, R140);
                return;
            }
            Scheduler.Cycles += 22;
            ctx.R1 = ctx.R0 + 1280u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 48u);
            // R8 is the record index and starts at 1, as R6 does in FUN_027EC428.
            ctx.R8 = 1u;
            uint var86 = ctx.R1;
            uint imm87 = 1u;
            uint var88 = var86 - imm87;
            ctx.N = (int)var88 < 0;
            ctx.Z = var88 == 0u;
            ctx.C = var86 >= imm87;
            ctx.V = (int)((var86 ^ imm87) & (var86 ^ var88)) < 0;
            uint var89;
            // A limit at structure + 1328 of 0 or 1 skips the search and goes to
            // static_2_027EC580.
            if (((!ctx.C) || (ctx.Z)))
            {
                Scheduler.Cycles += 22;
                var89 = ctx.R14;
                static_2_027EC580(ctx);
                Recomp.TailJump(ctx, var89, R140);
                return;
            }
            Scheduler.Cycles += 22;
            ctx.R1 = Loads.Word(ctx.R6);
            // R10 (the first empty index, where 0 means none yet) and R9 (non-empty records tried)
            // both start at 0, and R7 points at record 1.
            ctx.R10 = 0u;
            ctx.R9 = ctx.R10;
            ctx.R7 = ctx.R1 + 28u;
            Scheduler.Cycles += 22;
            uint retAddr90 = ctx.R14;
            FUN_027EC56C(ctx);
            Recomp.TailJump(ctx, retAddr90, R140);
        }
        
        /// <summary>
        /// Loop body of FUN_027EC4D0's search. It checks the record at R7 with index R8, calls
        /// FUN_027EAFF8 on non-empty records and remembers the first empty one, then advances and
        /// re-enters FUN_027EC56C.
        /// </summary>
        public static void static_2_027EC51C(RecompContext ctx)
        {
            Recomp.NoteEntry(41862428u);
            uint R140 = ctx.R14 & 4294967294u;
            int resumePoint = 0;
            // The resume keys are 41862452 after FUN_027EAFF8, 41862492 at the empty-record step,
            // and 41862500 at the advance step.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41862452u))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(41862492u))
                {
                    resumePoint = 2;
                }
                else if (Recomp.TakePendingResume(41862500u))
                {
                    resumePoint = 3;
                }
            }
            if (resumePoint == 0)
            {
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 41862428u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41862428u);
                }
                ctx.R1 = Loads.Halfword(ctx.R7);
                uint av91 = ctx.R1;
                uint bv92 = 0u;
                uint res93 = av91 - bv92;
                ctx.N = (int)res93 < 0;
                ctx.Z = res93 == 0u;
                ctx.C = av91 >= bv92;
                ctx.V = (int)((av91 ^ bv92) & (av91 ^ res93)) < 0;
                // An empty record (first halfword 0) goes to the step that may record its index in
                // R10.
                if ((ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    resumePoint = 2;
                }
                else
                {
                    Scheduler.Cycles += 12;
                    // FUN_027EAFF8 gets R7 + 4 and the caller's pointer from R4, just as in
                    // static_2_027EC46C.
                    ctx.R1 = ctx.R4;
                    ctx.R0 = ctx.R7 + 4u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41862452u;
                    Recomp.PushActiveCall(41862452);
                    FUN_027EAFF8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862452u))
                    {
                        return;
                    }
                    resumePoint = 1;
                }
            }
            if (resumePoint == 1)
            {
                Scheduler.Cycles += 12;
                uint av94 = ctx.R0;
                uint bv95 = 0u;
                uint res96 = av94 - bv95;
                ctx.N = (int)res96 < 0;
                ctx.Z = res96 == 0u;
                ctx.C = av94 >= bv95;
                ctx.V = (int)((av94 ^ bv95) & (av94 ^ res96)) < 0;
                // A nonzero result gives R0 = the matching index R8, returned through
                // static_2_027EC604.
                if ((!ctx.Z))
                {
                    ctx.R0 = ctx.R8;
                }
                uint retAddr97;
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    retAddr97 = ctx.R14;
                    static_2_027EC604(ctx);
                    Recomp.TailJump(ctx, retAddr97, R140);
                    return;
                }
                Scheduler.Cycles += 28;
                ctx.R0 = Loads.Word(ctx.R5);
                // R9 counts non-empty records tried, and reaching the limit at structure + 1328
                // exits through static_2_027EC578.
                ctx.R9 = ctx.R9 + 1u;
                ctx.R1 = ctx.R0 + 1280u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 48u);
                uint av98 = ctx.R9;
                uint res100 = av98 - ctx.R1;
                ctx.N = (int)res100 < 0;
                ctx.Z = res100 == 0u;
                ctx.C = av98 >= ctx.R1;
                ctx.V = (int)((av98 ^ ctx.R1) & (av98 ^ res100)) < 0;
                if ((ctx.C))
                {
                    Scheduler.Cycles += 22;
                    uint var101 = ctx.R14;
                    static_2_027EC578(ctx);
                    Recomp.TailJump(ctx, var101, R140);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // Non-matching non-empty records skip the empty-record step and go straight to the
                // advance step.
                resumePoint = 3;
            }
            if (resumePoint == 2)
            {
                Scheduler.Cycles += 8;
                uint op102 = ctx.R10;
                uint imm103 = 0u;
                uint var104 = op102 - imm103;
                ctx.N = (int)var104 < 0;
                ctx.Z = var104 == 0u;
                ctx.C = op102 >= imm103;
                ctx.V = (int)((op102 ^ imm103) & (op102 ^ var104)) < 0;
                // Only the first empty record is kept, because R10 takes R8 only while it is still
                // 0. Empty records at indexes 2 and 5, for example, leave R10 = 2. Since indexes
                // start at 1, 0 never collides with a found index.
                if ((ctx.Z))
                {
                    ctx.R10 = ctx.R8;
                }
            }
            // Moves to the next 28-byte record and its index, then returns to the loop test.
            Scheduler.Cycles += 8;
            ctx.R8 = ctx.R8 + 1u;
            ctx.R7 = ctx.R7 + 28u;
            FUN_027EC56C(ctx);
        }
    }
}
