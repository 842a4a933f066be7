/*
 * Runs two ARM9 Thumb routines against a RecompContext register file, writing guest memory through
 * Memory and adding cycles to Scheduler.Cycles as each block starts. FUN_0203CED8 takes one
 * argument in R0 and returns 0 at once when it is 0xFFFFFFFF. Otherwise it sets bit 0 of a guest
 * halfword and makes a chain of calls on a 140-byte stack buffer. It then polls FUN_020D9170 until
 * it returns zero, calling FUN_020249A8 between polls, clears the bit again, and calls
 * FUN_0203CEB4 when a local word is nonzero. Both methods share one resume protocol: each call is
 * bracketed by PushActiveCall and PopActiveCall, and while Recomp.IsUnwinding is set a method
 * either resumes after that call site or returns at once. On re-entry with a pending resume, the
 * table at the top jumps straight to the label after the recorded site.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry 33803956 is 0x0203CEB4 written in decimal. The method calls a routine found
        /// through a pointer chain, then FUN_0205CEA8 with R0 = 0 and R1 = 74, then FUN_020249A8 in
        /// a loop. The last block jumps back to its own start, so the only return statements in
        /// this method are the unwinding exits.
        /// </summary>
        public static void FUN_0203CEB4(RecompContext ctx) // 0x0203CEB4
        {
            Recomp.NoteEntry(33803956u);
            // Each TakePendingResume key is the call-site address named in its label, so re-entry
            // continues right after that call without running the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33803972u))
                {
                    goto resumeAfter_FUN_0205CEA8_33803972;
                }
                if (Recomp.TakePendingResume(33803980u))
                {
                    goto resumeAfter_FUN_0205CEA8_33803980;
                }
                if (Recomp.TakePendingResume(33803984u))
                {
                    goto resumeAfter_FUN_020249A8_33803984;
                }
            }
            // 33803936 and 33803968 are 32 apart, and the entry 33803956 lies in the first span.
            // The block's 8 instructions are charged 6 and 2 by the span each one falls in.
            Scheduler.Cycles += CPUTiming.FetchCycles(33803936u, 6, true) + CPUTiming.FetchCycles(33803968u, 2, true);
            Recomp.NoteBlock(ctx, 33803956u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                // Pending events run before any of the block's effects, once the cycle count has
                // reached NextEvent.
                Recomp.HandleEvents(ctx, 33803956u);
            }
            // R3 and the return address go to the two words below R13, lowest address first, and
            // R13 then drops by 8.
            uint value = ctx.R13;
            uint num = value - 8;
            Memory.Write32(num, ctx.R3);
            Memory.Write32(num + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num, 2, true);
            ctx.R13 = value - 8;
            // The load of the fixed address 34741492 is charged at its pool word 33803988.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33803988u);
            ctx.R0 = 34741492u;
            // R1 becomes 0 through a flag-setting move, so N ends false and Z ends true.
            uint num2 = 0u;
            ctx.N = (int)num2 < 0;
            ctx.Z = num2 == 0;
            ctx.R1 = num2;
            // Pointer chain: the word at +36 of the fixed structure, then the word at +20 of that.
            // The first word of the result is a table, and the word at +12 of that table is the
            // call target. R0 keeps the object and R1 = 0 as the arguments.
            ctx.R0 = Word(ctx.R0 + 36);
            ctx.R0 = Word(ctx.R0 + 20);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 12);
            uint destAddr = ctx.R2;
            // 33803973 is the call site 33803972 plus 1; bit 0 set marks a return into Thumb code.
            ctx.R14 = 33803973u;
            Scheduler.Cycles += CPUTiming.JumpCycles(destAddr, (destAddr & 1) == 1);
            ctx.R14 = 33803973u;
            // The target is known only at run time, so LookupFunc maps the guest address to a
            // method. JumpCycles above takes Thumb state from bit 0 of the target.
            Recomp.LookupFunc(destAddr)(ctx);
            // During an unwind that should not stop at this site, returning passes the unwind on
            // to this method's caller. Otherwise execution falls through to the resume label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33803972u))
            {
                return;
            }
        resumeAfter_FUN_0205CEA8_33803972:
            Scheduler.Cycles += CPUTiming.FetchCycles(33803968u, 4, true);
            // FUN_0205CEA8 receives R0 = 0 and R1 = 74, with flags from the move of 74.
            ctx.R0 = 0u;
            uint num3 = 74u;
            ctx.N = (int)num3 < 0;
            ctx.Z = num3 == 0;
            ctx.R1 = num3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 33803981u;
            // The pushed site address lets an unwind identify this frame. Each push is popped
            // right after the call, so the record stays paired on both normal and unwinding
            // returns.
            Recomp.PushActiveCall(33803980u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33803980u))
            {
                return;
            }
        resumeAfter_FUN_0205CEA8_33803980:
            Scheduler.Cycles += CPUTiming.FetchCycles(33803968u, 2, true);
            // This block is the loop head, so NoteBlock and the event check run on every pass.
            Recomp.NoteBlock(ctx, 33803980u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33803980u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33803985u;
            Recomp.PushActiveCall(33803984u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33803984u))
            {
                return;
            }
        resumeAfter_FUN_020249A8_33803984:
            Scheduler.Cycles += CPUTiming.FetchCycles(33803968u, 1, true);
            // Jumps back to the 33803980 block, so FUN_020249A8 is called again after another
            // event check.
            Scheduler.Cycles += CPUTiming.JumpCycles(33803980u, true);
            goto resumeAfter_FUN_0205CEA8_33803980;
        }

        /// <summary>
        /// Entry 33803992 is 0x0203CED8. R0 is the argument and R0 on exit is the result. The
        /// result is 0 when the argument is 0xFFFFFFFF or when the word at sp+20 is nonzero after
        /// the wait, and 1 otherwise.
        /// </summary>
        public static void FUN_0203CED8(RecompContext ctx) // 0x0203CED8
        {
            Recomp.NoteEntry(33803992u);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // address with it to tell a normal return from a jump elsewhere.
            uint r = ctx.R14 & 0xFFFFFFFEu;
            // Besides call sites, the table lists the loop head, the branch targets and the
            // epilogue, matching the labels the epilogue can also dispatch to.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33804010u))
                {
                    goto resumeAfter_loc_0203CF1A_33804010;
                }
                if (Recomp.TakePendingResume(33804028u))
                {
                    goto resumeAfter_FUN_0205C7B4_33804028;
                }
                if (Recomp.TakePendingResume(33804036u))
                {
                    goto resumeAfter_FUN_0203C118_33804036;
                }
                if (Recomp.TakePendingResume(33804050u))
                {
                    goto resumeAfter_FUN_0203CFA8_33804050;
                }
                if (Recomp.TakePendingResume(33804060u))
                {
                    goto resumeAfter_FUN_0205C15C_33804060;
                }
                if (Recomp.TakePendingResume(33804064u))
                {
                    goto resumeAfter_FUN_020620FC_33804064;
                }
                if (Recomp.TakePendingResume(33804080u))
                {
                    goto resumeAfter_FUN_020D896C_33804080;
                }
                if (Recomp.TakePendingResume(33804090u))
                {
                    goto resumeAfter_FUN_020D89EC_33804090;
                }
                if (Recomp.TakePendingResume(33804098u))
                {
                    goto resumeAfter_FUN_020D8EAC_33804098;
                }
                if (Recomp.TakePendingResume(33804100u))
                {
                    goto resumeAfter_loc_0203CFA0_33804100;
                }
                if (Recomp.TakePendingResume(33804104u))
                {
                    goto resumeAfter_FUN_020249A8_33804104;
                }
                if (Recomp.TakePendingResume(33804110u))
                {
                    goto resumeAfter_FUN_020D9170_33804110;
                }
                if (Recomp.TakePendingResume(33804122u))
                {
                    goto resumeAfter_FUN_0203C118_33804122;
                }
                if (Recomp.TakePendingResume(33804134u))
                {
                    goto resumeAfter_FUN_0205C15C_33804134;
                }
                if (Recomp.TakePendingResume(33804162u))
                {
                    goto resumeAfter_FUN_0203CEB4_33804162;
                }
                if (Recomp.TakePendingResume(33804168u))
                {
                    goto resumeAfter_FUN_020D89A4_33804168;
                }
                if (Recomp.TakePendingResume(33804172u))
                {
                    goto resumeAfter_loc_0203CFE0_33804172;
                }
                if (Recomp.TakePendingResume(33804178u))
                {
                    goto resumeAfter_FUN_020D89A4_33804178;
                }
                if (Recomp.TakePendingResume(33804180u))
                {
                    goto resumeAfter_loc_0203CFF0_33804180;
                }
            }
            // The 7 instructions of this block are split 4 and 3 between the spans at 33803968 and
            // 33804000.
            Scheduler.Cycles += CPUTiming.FetchCycles(33803968u, 4, true) + CPUTiming.FetchCycles(33804000u, 3, true);
            Recomp.NoteBlock(ctx, 33803992u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33803992u);
            }
            // R4–R7 and the return address are saved in 20 bytes, lowest register at the lowest
            // address. The epilogue reads them back at the same offsets.
            uint value = ctx.R13;
            uint num = value - 20;
            Memory.Write32(num, ctx.R4);
            Memory.Write32(num + 4, ctx.R5);
            Memory.Write32(num + 8, ctx.R6);
            Memory.Write32(num + 12, ctx.R7);
            Memory.Write32(num + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num, 5, true);
            ctx.R13 = value - 20;
            // Reserves 140 bytes of locals. R7 later holds this base, and sp+20, sp+24 and sp+34
            // all lie inside it.
            ctx.R13 -= 140;
            // The argument is kept in R5 across every call below.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0u;
            // R0 = ~0 = 0xFFFFFFFF. For example, an argument of 0xFFFFFFFF gives a difference of
            // 0, so Z is set and the method returns 0 at once.
            ctx.R0 = ~ctx.R0;
            uint value2 = ctx.R5;
            uint value3 = ctx.R0;
            uint num2 = value2 - value3;
            ctx.Z = num2 == 0;
            ctx.C = value2 >= value3;
            ctx.V = ((value2 ^ value3) & (value2 ^ num2)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33804010u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33804000u, 2, true);
                // R0 = 0 becomes the result, and the jump goes straight to the epilogue.
                uint num3 = 0u;
                ctx.N = (int)num3 < 0;
                ctx.Z = num3 == 0;
                ctx.R0 = num3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33804180u, true);
                goto resumeAfter_loc_0203CFF0_33804180;
            }
        resumeAfter_loc_0203CF1A_33804010:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804000u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33804184u);
            // Read-modify-write of the halfword at 34740234 that sets bit 0 and keeps the other
            // bits; for example, 0x0010 becomes 0x0011.
            ctx.R0 = 34740234u;
            ctx.R1 = 1u;
            ctx.R2 = Halfword(ctx.R0);
            // R6 = 0 is the byte written at offset 34 further down.
            ctx.R6 = 0u;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint num4 = 0u;
            ctx.N = (int)num4 < 0;
            ctx.Z = num4 == 0;
            // FUN_0205C7B4 receives R0 = 0.
            ctx.R0 = num4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33804029u;
            Recomp.PushActiveCall(33804028u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804028u))
            {
                return;
            }
        resumeAfter_FUN_0205C7B4_33804028:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804000u, 2, true) + CPUTiming.FetchCycles(33804032u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33804188u);
            // R4 holds the same fixed structure address that FUN_0203CEB4 uses. The word at +36 is
            // the object passed to FUN_0203C118.
            ctx.R4 = 34741492u;
            ctx.R0 = Word(ctx.R4 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 33804037u;
            Recomp.PushActiveCall(33804036u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804036u))
            {
                return;
            }
        resumeAfter_FUN_0203C118_33804036:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804032u, 7, true);
            ctx.R0 = Word(ctx.R4 + 36);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33804192u);
            // R1 is a fixed address that FUN_0203CFA8 receives as its second argument. R0 is first
            // moved to offset 34 of the object, where the byte is cleared to R6 = 0.
            ctx.R1 = 34598034u;
            uint value4 = ctx.R0;
            uint right = 34u;
            uint num5 = value4 + right;
            ctx.N = (int)num5 < 0;
            ctx.Z = num5 == 0;
            ctx.C = num5 < value4;
            ctx.V = ((value4 ^ num5) & (right ^ num5)) >> 31 != 0;
            ctx.R0 = num5;
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            // R0 was advanced by 34, so the object pointer is read again before the call.
            ctx.R0 = Word(ctx.R4 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33804200u, true);
            ctx.R14 = 33804051u;
            Recomp.PushActiveCall(33804050u);
            Funcs.FUN_0203CFA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804050u))
            {
                return;
            }
        resumeAfter_FUN_0203CFA8_33804050:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804032u, 5, true);
            // FUN_0205C15C(1, 0, 0); after the wait loop the same routine is called with (0, 0,
            // 0).
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            uint num6 = 0u;
            ctx.N = (int)num6 < 0;
            ctx.Z = num6 == 0;
            ctx.R2 = num6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612u, true);
            ctx.R14 = 33804061u;
            Recomp.PushActiveCall(33804060u);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804060u))
            {
                return;
            }
        resumeAfter_FUN_0205C15C_33804060:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804032u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33956092u, true);
            ctx.R14 = 33804065u;
            Recomp.PushActiveCall(33804064u);
            Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804064u))
            {
                return;
            }
        resumeAfter_FUN_020620FC_33804064:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804064u, 8, true);
            // The low 16 bits of the FUN_020620FC result go to sp+34 in the buffer.
            ctx.R1 = ctx.R13;
            Memory.Write16(ctx.R1 + 34, (ushort)ctx.R0);
            // R7 = buffer base. It is one of the registers saved by the prologue and is the first
            // argument of each FUN_020D8... call below.
            ctx.R7 = ctx.R13;
            ctx.R1 = 10u;
            uint value5 = ctx.R7;
            uint num7 = 0u;
            uint num8 = value5 + num7;
            ctx.V = ((value5 ^ num8) & (num7 ^ num8)) >> 31 != 0;
            ctx.R0 = num8;
            // 10 << 10 = 10240, so the call is FUN_020D896C(buffer, 10240). C takes bit 22 of the
            // old R1, the last bit shifted out, which is 0 for 10.
            uint num9 = ctx.R1 << 10;
            ctx.N = (int)num9 < 0;
            ctx.Z = num9 == 0;
            ctx.C = (ctx.R1 & 4194304) != 0;
            ctx.R1 = num9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34441580u, true);
            ctx.R14 = 33804081u;
            Recomp.PushActiveCall(33804080u);
            Funcs.FUN_020D896C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804080u))
            {
                return;
            }
        resumeAfter_FUN_020D896C_33804080:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804064u, 5, true);
            ctx.R0 = ctx.R7;
            // Adding 0 copies the argument into R1 and clears C and V. The call is
            // FUN_020D89EC(buffer, argument, sp+24).
            uint value6 = ctx.R5;
            uint num10 = 0u;
            uint num11 = value6 + num10;
            ctx.N = (int)num11 < 0;
            ctx.Z = num11 == 0;
            ctx.C = num11 < value6;
            ctx.V = ((value6 ^ num11) & (num10 ^ num11)) >> 31 != 0;
            ctx.R1 = num11;
            ctx.R2 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34441708u, true);
            ctx.R14 = 33804091u;
            Recomp.PushActiveCall(33804090u);
            Funcs.FUN_020D89EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804090u))
            {
                return;
            }
        resumeAfter_FUN_020D89EC_33804090:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804064u, 3, true) + CPUTiming.FetchCycles(33804096u, 1, true);
            ctx.R0 = ctx.R7;
            // FUN_020D8EAC(buffer, argument), with R1 copied by the same flag-setting add of 0.
            uint value7 = ctx.R5;
            uint num12 = 0u;
            uint num13 = value7 + num12;
            ctx.N = (int)num13 < 0;
            ctx.Z = num13 == 0;
            ctx.C = num13 < value7;
            ctx.V = ((value7 ^ num13) & (num12 ^ num13)) >> 31 != 0;
            ctx.R1 = num13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34442924u, true);
            ctx.R14 = 33804099u;
            Recomp.PushActiveCall(33804098u);
            Funcs.FUN_020D8EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804098u))
            {
                return;
            }
        resumeAfter_FUN_020D8EAC_33804098:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804096u, 1, true);
            // Enters the wait loop at the poll, so the first pass skips the FUN_020249A8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(33804104u, true);
            goto resumeAfter_FUN_020249A8_33804104;
        resumeAfter_loc_0203CFA0_33804100:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804096u, 2, true);
            // The loop head runs the event check on each pass before calling FUN_020249A8.
            Recomp.NoteBlock(ctx, 33804100u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33804100u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33804105u;
            Recomp.PushActiveCall(33804104u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804104u))
            {
                return;
            }
        resumeAfter_FUN_020249A8_33804104:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804096u, 3, true);
            // FUN_020D9170(buffer), with R0 copied from R7 by an add of 0.
            uint value8 = ctx.R7;
            uint num14 = 0u;
            uint num15 = value8 + num14;
            ctx.N = (int)num15 < 0;
            ctx.Z = num15 == 0;
            ctx.C = num15 < value8;
            ctx.V = ((value8 ^ num15) & (num14 ^ num15)) >> 31 != 0;
            ctx.R0 = num15;
            Scheduler.Cycles += CPUTiming.JumpCycles(34443632u, true);
            ctx.R14 = 33804111u;
            Recomp.PushActiveCall(33804110u);
            Funcs.FUN_020D9170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804110u))
            {
                return;
            }
        resumeAfter_FUN_020D9170_33804110:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804096u, 2, true);
            // A nonzero result loops back to the head, and zero leaves the loop. For example,
            // results 3, 3, 0 mean FUN_020249A8 is called twice.
            uint value9 = ctx.R0;
            uint right2 = 0u;
            uint num16 = value9 - right2;
            ctx.N = (int)num16 < 0;
            ctx.Z = num16 == 0;
            ctx.C = value9 >= right2;
            ctx.V = ((value9 ^ right2) & (value9 ^ num16)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33804100u, true);
                goto resumeAfter_loc_0203CFA0_33804100;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33804096u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33804188u);
            // Second FUN_0203C118 call, on the same object read from word 36 of the fixed
            // structure.
            ctx.R4 = 34741492u;
            ctx.R0 = Word(ctx.R4 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 33804123u;
            Recomp.PushActiveCall(33804122u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804122u))
            {
                return;
            }
        resumeAfter_FUN_0203C118_33804122:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804096u, 3, true) + CPUTiming.FetchCycles(33804128u, 3, true);
            // R6 = 0 is also the result of the path that calls FUN_0203CEB4.
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint num17 = 0u;
            ctx.N = (int)num17 < 0;
            ctx.Z = num17 == 0;
            ctx.R6 = num17;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612u, true);
            ctx.R14 = 33804135u;
            Recomp.PushActiveCall(33804134u);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804134u))
            {
                return;
            }
        resumeAfter_FUN_0205C15C_33804134:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804128u, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33804184u);
            ctx.R1 = 34740234u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33804196u);
            // 65534 is 0xFFFE, so the AND clears only bit 0 of the halfword, the bit set before
            // the calls. R5 = 1 is both the byte written next and the result of the other path.
            ctx.R0 = 65534u;
            ctx.R2 = Halfword(ctx.R1);
            ctx.R5 = 1u;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // The byte at offset 34 of the object, cleared to 0 before the wait, is now set to 1.
            ctx.R0 = Word(ctx.R4 + 36);
            ctx.R0 = ctx.R0 + 34;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            // The word at sp+20 picks the path: nonzero calls FUN_0203CEB4 first, and zero goes to
            // the 0203CFE0 block.
            ctx.R0 = Word(ctx.R13 + 20);
            uint value10 = ctx.R0;
            uint right3 = 0u;
            uint num18 = value10 - right3;
            ctx.N = (int)num18 < 0;
            ctx.Z = num18 == 0;
            ctx.C = value10 >= right3;
            ctx.V = ((value10 ^ right3) & (value10 ^ num18)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33804128u, 1, true) + CPUTiming.FetchCycles(33804160u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33803956u, true);
                ctx.R14 = 33804163u;
                Recomp.PushActiveCall(33804162u);
                // After this call returns or resumes, execution goes on at the label that follows.
                Funcs.FUN_0203CEB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804162u))
                {
                    return;
                }
                goto resumeAfter_FUN_0203CEB4_33804162;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33804172u, true);
            goto resumeAfter_loc_0203CFE0_33804172;
        resumeAfter_FUN_0203CEB4_33804162:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804160u, 3, true);
            // Both paths call FUN_020D89A4(buffer); this one then returns R6 (0).
            uint value11 = ctx.R7;
            uint num19 = 0u;
            uint num20 = value11 + num19;
            ctx.N = (int)num20 < 0;
            ctx.Z = num20 == 0;
            ctx.C = num20 < value11;
            ctx.V = ((value11 ^ num20) & (num19 ^ num20)) >> 31 != 0;
            ctx.R0 = num20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34441636u, true);
            ctx.R14 = 33804169u;
            Recomp.PushActiveCall(33804168u);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804168u))
            {
                return;
            }
        resumeAfter_FUN_020D89A4_33804168:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804160u, 2, true);
            // R0 = R6 = 0 as the result, then on to the epilogue.
            uint value12 = ctx.R6;
            uint num21 = 0u;
            uint num22 = value12 + num21;
            ctx.N = (int)num22 < 0;
            ctx.Z = num22 == 0;
            ctx.C = num22 < value12;
            ctx.V = ((value12 ^ num22) & (num21 ^ num22)) >> 31 != 0;
            ctx.R0 = num22;
            Scheduler.Cycles += CPUTiming.JumpCycles(33804180u, true);
            goto resumeAfter_loc_0203CFF0_33804180;
        resumeAfter_loc_0203CFE0_33804172:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804160u, 3, true);
            // The zero path calls FUN_020D89A4(buffer) and then returns R5 (1).
            uint value13 = ctx.R7;
            uint num23 = 0u;
            uint num24 = value13 + num23;
            ctx.N = (int)num24 < 0;
            ctx.Z = num24 == 0;
            ctx.C = num24 < value13;
            ctx.V = ((value13 ^ num24) & (num23 ^ num24)) >> 31 != 0;
            ctx.R0 = num24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34441636u, true);
            ctx.R14 = 33804179u;
            Recomp.PushActiveCall(33804178u);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33804178u))
            {
                return;
            }
        resumeAfter_FUN_020D89A4_33804178:
            Scheduler.Cycles += CPUTiming.FetchCycles(33804160u, 1, true);
            // R0 = R5 = 1 as the result.
            uint value14 = ctx.R5;
            uint num25 = 0u;
            uint num26 = value14 + num25;
            ctx.N = (int)num26 < 0;
            ctx.Z = num26 == 0;
            ctx.C = num26 < value14;
            ctx.V = ((value14 ^ num26) & (num25 ^ num26)) >> 31 != 0;
            ctx.R0 = num26;
        resumeAfter_loc_0203CFF0_33804180:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33804160u, 2, true);
            ctx.R13 += 140;
            uint num27 = ctx.R13;
            uint address = num27;
            ctx.R4 = Memory.Read32(address);
            ctx.R5 = Memory.Read32(address + 4);
            ctx.R6 = Memory.Read32(address + 8);
            ctx.R7 = Memory.Read32(address + 12);
            uint num28 = Memory.Read32(address + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, false);
            ctx.R13 = num27 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(num28, (num28 & 1) == 1);
            // A popped address equal to the entry return address is a normal return.
            if ((num28 & 0xFFFFFFFEu) == r)
            {
                goto returnToCaller;
            }
            uint num29 = num28 & 0xFFFFFFFEu;
            // Other popped addresses are matched against this method's own labels, split at
            // 33804100 so each side checks fewer values.
            if (num29 > 33804100)
            {
                if (num29 == 33804104)
                {
                    goto resumeAfter_FUN_020249A8_33804104;
                }
                if (num29 == 33804172)
                {
                    goto resumeAfter_loc_0203CFE0_33804172;
                }
                if (num29 == 33804180)
                {
                    goto resumeAfter_loc_0203CFF0_33804180;
                }
            }
            else
            {
                if (num29 == 33804010)
                {
                    goto resumeAfter_loc_0203CF1A_33804010;
                }
                if (num29 == 33804100)
                {
                    goto resumeAfter_loc_0203CFA0_33804100;
                }
            }
            // The unsigned subtraction wraps, so one compare covers both ends of
            // 33803994..33804199. For example, 33803990 gives 4294967292, which is not below 206
            // and skips the error. Any address in the range that matched no label throws.
            if ((num28 & 0xFFFFFFFEu) - 33803994 < 206)
            {
                throw Recomp.JumpError("FUN_0203CED8", 33804182u, num28);
            }
            // R14 is read before IndirectJump runs and passed to TailJump together with the entry
            // return address r.
            uint value15 = ctx.R14;
            Recomp.IndirectJump(ctx, num28);
            Recomp.TailJump(ctx, value15, r);
        // Bit 5 of CPSR is the Thumb state bit. 0xFFFFFFDF clears it and (the return address & 1)
        // << 5 sets it again, so a return address with bit 0 set resumes in Thumb state.
        returnToCaller:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num28 & 1) << 5), 255);
        }
    }
}
