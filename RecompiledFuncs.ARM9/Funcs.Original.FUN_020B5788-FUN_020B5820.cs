/*
 * Two routines act on the emulated ARM9 register context, each checking signed halfwords in a
 * table at 0x0210B3CC. When the word at 0x021A84EC is nonzero, each also works on the object whose
 * pointer sits at offset 0x18 of the structure it points to. FUN_020B5788 is driven by the
 * halfword at +2: it passes halfword values to FUN_020B4DE8 and FUN_020B4E14, copies +2 into +4,
 * updates fields at offsets 0x88 to 0x90 of that object, then sets +2 to 0xFFFF and calls
 * FUN_020B4E58. FUN_020B5820 makes a similar update driven by +4 and by an entry picked through
 * the object's count at 0x8E. Both add fetch, load and branch costs to Scheduler.Cycles, save
 * registers on the stack at entry, and after each call follow the Recomp resume/unwind protocol,
 * so the labels after calls also serve as re-entry points.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020b5788 @ 0x020b5788
        public static void FUN_020B5788(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B5788);
            // The caller's return address with bit 0 cleared; each pop compares the popped link
            // value against it to tell a plain return from a jump.
            uint entryMask = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, entry jumps straight to the matching label and skips the
            // prologue; the code at every such label expects R13 to already point at the six saved
            // words.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B57A4)) goto LAB_020b57a4;
                if (Recomp.TakePendingResume(0x020B57AE)) goto LAB_020b57ae;
                if (Recomp.TakePendingResume(0x020B57C4)) goto LAB_020b57c4;
                if (Recomp.TakePendingResume(0x020B57C6)) goto LAB_020b57c6;
                if (Recomp.TakePendingResume(0x020B57D0)) goto LAB_020b57d0;
                if (Recomp.TakePendingResume(0x020B5808)) goto LAB_020b5808;
                if (Recomp.TakePendingResume(0x020B5816)) goto LAB_020b5816;
            }
            // The opening fetch cost is charged first, so pending scheduler events are handled
            // before any register or memory work once Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5780, 6, true);
            Recomp.NoteBlock(ctx, 0x020B5788);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5788);

            // PUSH {r3-r7,lr}
            {
                // The six words go below R13 in ascending order, R3 at the lowest address and R14
                // at +20, and both pop blocks read them back in that same layout; R13 is lowered
                // only after all writes.
                uint baseVal = ctx.R13;
                uint addr = baseVal - 0x18;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = baseVal - 0x18;
            }
            // Charges the literal load from 0x020B5818, the word that supplies the table base
            // placed in R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5818);
            // R4 stays the table base until LAB_020b57c6 overwrites it; R7 stays 2 and is later
            // stored as a value at object+0x88.
            ctx.R4 = 0x0210B3CC;
            ctx.R7 = 0x00000002;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R7);
            //CMP r0,#0x18
            {
                uint val = ctx.R0;
                uint imm = 0x00000018;
                uint res = (uint)(val - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (val >= imm);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
            }
            // Signed "less or equal" test. For example, 0x0018 gives res 0 and exits; 0x0019 gives
            // res 1 with N and V clear and continues; 0xFFFF loads as 0xFFFFFFFF, res 0xFFFFFFE7
            // sets N with V clear, so it exits.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5816, true);
                goto LAB_020b5816;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5780, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B581C);
            // R5 keeps the pointer's address here; a zero word there ends the routine without
            // touching the table.
            ctx.R5 = 0x021A84EC;
            ctx.R0 = Loads.Word(ctx.R5);
            //CMP r0,#0x0
            {
                uint val = ctx.R0;
                uint imm = 0x00000000;
                uint res = (uint)(val - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (val >= imm);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5816, true);
                goto LAB_020b5816;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5780, 2, true) + CPUTiming.FetchCycles(0x020B57A0, 2, true);
            //MOVS r6,#0x4
            {
                uint res = 0x00000004;
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.R6 = res;
            }
            // R6 becomes the fixed offset 4, so R0 carries the signed halfword at +4 as the
            // argument to FUN_020B4DE8.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4DE8, true);
            // The return address has bit 0 set. PushActiveCall and PopActiveCall bracket the call,
            // and if an unwind is in progress that TryResumeAt does not claim for this address,
            // the routine returns at once so the unwind continues outward.
            ctx.R14 = 0x020B57A5;
            Recomp.PushActiveCall(0x020B57A4);
            Funcs.FUN_020B4DE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B57A4)) return;
        LAB_020b57a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57A0, 2, true);
            // Only Z is taken from the result; a nonzero R0 continues at LAB_020b57ae.
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B57AE, true);
                goto LAB_020b57ae;
            }
            // A zero result gives R0 = 4 - 5 = 0xFFFFFFFF, with C cleared because 4 < 5, so +2
            // receives 0xFFFF before the early pop.
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020B57A0, 3, true));
            //SUBS r0,r6,#0x5
            {
                uint val = ctx.R6;
                uint imm = 0x00000005;
                uint res = (uint)(((ulong)val) - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (val >= imm);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
                ctx.R0 = res;
            }
            Memory.Write16(ctx.R4 + 0x00000002, (ushort)(ctx.R0));
            // Declared outside the pop block so the CPSR write after the switch can still read it.
            uint target;
            {
                uint sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                ctx.R6 = Memory.Read32(sp + 12);
                ctx.R7 = Memory.Read32(sp + 16);
                target = Memory.Read32(sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A popped LR equal to the caller's return address is a plain return. CPSR bit 5,
                // the Thumb bit, takes bit 0 of the popped LR.
                if ((target & 0xFFFFFFFE) == entryMask) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xFF); return; }
                // Addresses of internal labels resume inside this routine. Any other address in
                // 0x020B578A–0x020B581F has no label and raises JumpError; addresses outside that
                // range leave through IndirectJump, then TailJump with R14 captured beforehand.
                switch (target & 0xFFFFFFFE)
                {
                    case 0x020B57AE: goto LAB_020b57ae;
                    case 0x020B57C6: goto LAB_020b57c6;
                    case 0x020B5808: goto LAB_020b5808;
                    case 0x020B5816: goto LAB_020b5816;
                    default:
                        if ((target & 0xFFFFFFFE) >= 0x020B578A && (target & 0xFFFFFFFE) < 0x020B5820)
                            throw Recomp.JumpError("FUN_020B5788", 0x020B57AC, target);
                        uint linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkReg, entryMask);
                        break;
                }
            }
            // Reached only after the default branch: CPSR bit 5 takes bit 0 of the popped value.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xFF);
            return;
        LAB_020b57ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57A0, 6, true);
            // R5 changes from the pointer's address to the object: first the word at 0x021A84EC,
            // then the word at +0x18 of that. From here on, R5 is the object that all later calls
            // and field writes use.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R5 = Loads.Word(ctx.R0 + 0x00000018);
            // The load of +2 sits between the compare and the branch; loads leave the flags alone,
            // so the branch still tests the +4 value while both paths receive the +2 value in R0.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            //CMP r0,#0x18
            {
                uint val = ctx.R0;
                uint imm = 0x00000018;
                uint res = (uint)(val - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
            }
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R7);
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B57C6, true);
                goto LAB_020b57c6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57A0, 3, true) + CPUTiming.FetchCycles(0x020B57C0, 2, true);
            // Copies the +2 value into +4.
            Memory.Write16(ctx.R4 + 0x00000004, (ushort)(ctx.R0));
            // Reads +4 back after the store, so R1 equals the +2 value, sign-extended.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            //ADDS r0,r5,#0x0
            {
                uint val = ctx.R5;
                uint imm = 0x00000000;
                uint res = (uint)(((ulong)val) + imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (res < val);
                ctx.V = ((((val ^ res) & (imm ^ res)) & 0x80000000) != 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4E14, true);
            // FUN_020B4E14 gets R0 = object and R1 = copied value; on return, control goes
            // straight to the common tail at LAB_020b5808.
            ctx.R14 = 0x020B57C5;
            Recomp.PushActiveCall(0x020B57C4);
            Funcs.FUN_020B4E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B57C4)) return;
        LAB_020b57c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5808, true);
            goto LAB_020b5808;
        // Reached when the +4 halfword is at most 0x18.
        LAB_020b57c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57C0, 5, true);
            Memory.Write16(ctx.R4 + 0x00000004, (ushort)(ctx.R0));
            // R4 now holds the copied value instead of the table base, so LAB_020b5808 reloads the
            // base from its literal.
            ctx.R4 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            //ADDS r0,r4,#0x0
            {
                uint val = ctx.R4;
                uint imm = 0x00000000;
                uint res = (uint)(((ulong)val) + imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (res < val);
                ctx.V = ((((val ^ res) & (imm ^ res)) & 0x80000000) != 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4DE8, true);
            ctx.R14 = 0x020B57D1;
            Recomp.PushActiveCall(0x020B57D0);
            Funcs.FUN_020B4DE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B57D0)) return;
        LAB_020b57d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57C0, 2, true);
            ctx.Z = (ctx.R0 == 0);
            // A zero result from FUN_020B4DE8 skips every object field update.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5808, true);
                goto LAB_020b5808;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57C0, 6, true) + CPUTiming.FetchCycles(0x020B57E0, 10, true);
            // This read-modify-write at object+0x90 clears bit 0, then ORs it back in, so bit 0
            // ends up set; for example, 0x0002 becomes 0x0003. R0 keeps object+0x90 for the later
            // bit-1 clear.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x00000090;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 0x00000001;
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R2 & (~ctx.R1);
            ctx.R1 = 0x00000001;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x00000090;
            Memory.Write16(ctx.R1, (ushort)(ctx.R2));
            ctx.R1 = 0x0000008C;
            // Only Z is computed for this compare. When the signed halfword at object+0x8C already
            // equals the copied value, the stores below are skipped.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R0 = ctx.R0 + 0x00000090;
            //CMP r1,r4
            ctx.Z = ((ctx.R1 - ctx.R4) == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5808, true);
                goto LAB_020b5808;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B57E0, 6, true) + CPUTiming.FetchCycles(0x020B5800, 4, true);
            // Stores the value at +0x8A and 2 (from R7) at +0x88, then clears bit 1 of +0x90; for
            // example, 0x0003 becomes 0x0001.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x0000008A;
            Memory.Write16(ctx.R1, (ushort)(ctx.R4));
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x00000088;
            Memory.Write16(ctx.R1, (ushort)(ctx.R7));
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R1 = 0x00000002;
            ctx.R2 = ctx.R2 & (~ctx.R1);
            Memory.Write16(ctx.R0, (ushort)(ctx.R2));
        // Common tail for every path that loaded the object: ~0 is 0xFFFFFFFF, so +2 receives
        // 0xFFFF.
        LAB_020b5808:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5800, 7, true);
            ctx.R1 = 0x00000000;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5818);
            ctx.R0 = 0x0210B3CC;
            ctx.R1 = ~ctx.R1;
            Memory.Write16(ctx.R0 + 0x00000002, (ushort)(ctx.R1));
            //ADDS r0,r5,#0x0
            {
                uint val = ctx.R5;
                uint imm = 0x00000000;
                uint res = (uint)(((ulong)val) + imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (res < val);
                ctx.V = ((((val ^ res) & (imm ^ res)) & 0x80000000) != 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4E58, true);
            // FUN_020B4E58 gets the object in R0; its return point is also the pop label.
            ctx.R14 = 0x020B5817;
            Recomp.PushActiveCall(0x020B5816);
            Funcs.FUN_020B4E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5816)) return;
        // Reached either from the two early exits, where no object was loaded, or after
        // FUN_020B4E58; it reads the same six-word frame.
        LAB_020b5816:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B5800, 1, true);
            {
                uint sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                ctx.R6 = Memory.Read32(sp + 12);
                ctx.R7 = Memory.Read32(sp + 16);
                target = Memory.Read32(sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) == entryMask) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xFF); return; }
                // The dispatch matches the earlier pop, with 0x020B5816 reported as the failing
                // site.
                switch (target & 0xFFFFFFFE)
                {
                    case 0x020B57AE: goto LAB_020b57ae;
                    case 0x020B57C6: goto LAB_020b57c6;
                    case 0x020B5808: goto LAB_020b5808;
                    case 0x020B5816: goto LAB_020b5816;
                    default:
                        if ((target & 0xFFFFFFFE) >= 0x020B578A && (target & 0xFFFFFFFE) < 0x020B5820)
                            throw Recomp.JumpError("FUN_020B5788", 0x020B5816, target);
                        uint linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkReg, entryMask);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xFF);
        }
        // FUN_020b5820 @ 0x020b5820
        public static void FUN_020B5820(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B5820);
            // The caller's return address with bit 0 cleared, compared at the pop to detect a
            // plain return.
            uint entryMask = ctx.R14 & 0xFFFFFFFE;
            // A pending resume enters at either the store-and-call label or the pop label,
            // skipping the two-word prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B5874)) goto COND_020b5874;
                if (Recomp.TakePendingResume(0x020B587C)) goto COND_020B587C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5820, 6, true);
            Recomp.NoteBlock(ctx, 0x020B5820);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5820);

            // PUSH {r4,lr}
            {
                // Saves R4 at the lower word and R14 above it; COND_020B587C reads them back in
                // the same order.
                uint baseVal = ctx.R13;
                uint addr = baseVal - 0x8;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = baseVal - 0x8;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5880);
            ctx.R0 = 0x0210B3CC;
            //MOV r1,#0x4
            ctx.R1 = 0x00000004;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            //CMP r0,#0x18
            {
                uint val = ctx.R0;
                uint imm = 0x00000018;
                uint res = (uint)(val - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (val >= imm);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
            }
            // The same signed test as in FUN_020B5788, applied here to the +4 halfword: values up
            // to 0x18, or negative ones such as 0xFFFF, skip everything.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B587C, true);
                goto COND_020B587C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5820, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5884);
            ctx.R0 = 0x021A84EC;
            ctx.R0 = Loads.Word(ctx.R0);
            //CMP r0,#0x0
            {
                uint val = ctx.R0;
                uint imm = 0x00000000;
                uint res = (uint)(val - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (val >= imm);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
            }
            // A zero pointer word at 0x021A84EC exits before any store.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B587C, true);
                goto COND_020B587C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5820, 6, true) + CPUTiming.FetchCycles(0x020B5840, 12, true);
            //LDR r0,[r0,#0x18]
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000018);
            // R2 = 0xFFFFFFFF is the default that COND_020b5874 stores into +4 when the count
            // below is not positive.
            ctx.R2 = ctx.R1 - 5;
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 + 0x00000090;
            // Sets bit 0 of object+0x90 by clearing it, then ORing 1; R1 ends up as object+0x90
            // for the bit-1 clear.
            ctx.R4 = Loads.Halfword(ctx.R3);
            ctx.R3 = 0x00000001;
            ctx.R1 = ctx.R0;
            ctx.R4 = ctx.R4 & (~ctx.R3);
            ctx.R3 = 0x00000001;
            ctx.R4 = ctx.R4 | ctx.R3;
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 + 0x00000090;
            Memory.Write16(ctx.R3, (ushort)(ctx.R4));
            // R3 keeps 0x8E so the count at object+0x8E can be read twice; R4 is that count,
            // signed.
            ctx.R3 = 0x0000008E;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
            ctx.R1 = ctx.R1 + 0x00000090;
            //CMP r4,#0x0
            {
                uint val = ctx.R4;
                uint imm = 0x00000000;
                uint res = (uint)(((ulong)val) - imm);
                ctx.N = ((res & 0x80000000) != 0);
                ctx.Z = (res == 0);
                ctx.C = (val >= imm);
                ctx.V = ((((val ^ imm) & (val ^ res)) & 0x80000000) != 0);
            }
            // A count of zero or less goes straight to the store with R2 still 0xFFFFFFFF.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5874, true);
                goto COND_020b5874;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5840, 4, true) + CPUTiming.FetchCycles(0x020B5860, 10, true);
            ctx.R2 = ctx.R0;
            //MOV r4,#0x3
            ctx.R4 = 0x00000003;
            ctx.R2 = ctx.R2 + 0x00000088;
            Memory.Write16(ctx.R2, (ushort)(ctx.R4));
            ctx.R4 = Loads.Halfword(ctx.R1);
            ctx.R2 = 0x00000002;
            ctx.R4 = ctx.R4 & (~ctx.R2);
            Memory.Write16(ctx.R1, (ushort)(ctx.R4));
            // Reads the halfword at object + count*8: (count-1)<<3, plus the object, plus 8. For
            // example, a count of 2 gives (2-1)<<3 = 8, so the read is at object+16.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
            ctx.R1 = ctx.R1 - 0x00000001;
            ctx.R1 = ctx.R1 << 3;
            //ADDS r2,r0,r1
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint res = (uint)(((ulong)lhs) + rhs);
                ctx.C = (res < lhs);
                ctx.V = (((((lhs & rhs) & ~res) | ((~lhs & ~rhs) & res)) & 0x80000000) != 0);
                ctx.R2 = res;
            }
            //MOV r1,#0x8
            ctx.R1 = 0x00000008;
            ctx.N = ((ctx.R1 & 0x80000000) != 0);
            ctx.Z = (ctx.R1 == 0);
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
        // Stores the low 16 bits of R2 at +4; R0 still holds the object, which is the argument to
        // FUN_020B4E58.
        COND_020b5874:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5860, 4, true) + CPUTiming.ReadWordCycles(0x020B5880);
            ctx.R1 = 0x0210B3CC;
            Memory.Write16(ctx.R1 + 0x00000004, (ushort)(ctx.R2));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4E58, true);
            ctx.R14 = 0x020B587D;
            Recomp.PushActiveCall(0x020B587C);
            Funcs.FUN_020B4E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B587C)) return;
        COND_020B587C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B5860, 1, true);
            uint target;
            {
                uint sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                target = Memory.Read32(sp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) == entryMask) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xFF); return; }
                // Only the two labels resume inside this routine. Other addresses in
                // 0x020B5822–0x020B5887 raise JumpError, and any address outside that range goes
                // through IndirectJump and TailJump.
                switch (target & 0xFFFFFFFE)
                {
                    case 0x020B5874:
                        goto COND_020b5874;
                    case 0x020B587C:
                        goto COND_020B587C;
                    default:
                        if ((target & 0xFFFFFFFE) >= 0x020B5822 && (target & 0xFFFFFFFE) < 0x020B5888)
                            throw Recomp.JumpError("FUN_020B5820", 0x020B587C, target);
                        uint linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkReg, entryMask);
                        break;
                }
            }
            // Reached only after the default branch; bit 0 of the popped value sets CPSR bit 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xFF);
        }
    }
}
