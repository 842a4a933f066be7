/*
 * Claims the lowest clear bit from 1 to 15 in a 16-bit mask at offset 0x53E of a base object. It
 * writes the claimed number into the caller's table record and returns that number in R0, or
 * returns 0 when bits 1 to 15 are all set. FUN_027EC9D4 pushes R3 to R7 and LR, calls
 * FUN_037FBE0C, and starts the scan. FUN_027ECA64 and static_2_027ECA00 then step through the
 * candidates. Both FUN_027ECA64 and static_2_027ECA78 pop that one frame. R4 to R7 carry the
 * shared state between the methods, so the later ones only work when entered from this chain.
 */
using System;

using LibRecomp;
using LibRecomp.ARM7;

using NTRModern;
using NTRModern.ARM7;

#pragma warning disable CS0164, CS0219, CS8981, CA1416, SYSLIB0050, SYSLIB0051, CS9274

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC9D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC9D4);
            uint _entryLR = ctx.R14 & ~1u;
            // The frame and the FUN_037FBE0C call are skipped when resuming at 0x027EC9F0, because
            // both were done before the unwind.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027EC9F0))
            {
                Scheduler.Cycles += 46;
                Recomp.NoteBlock(ctx, 0x027EC9D4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EC9D4); // 027ec9d4
                // STMDB(write)
                uint spBase = ctx.R13;
                uint firstAddr = (uint)(spBase - (uint)(6 * 4) /* 0x18 */);
                Memory.Write32(firstAddr, ctx.R3);
                Memory.Write32((uint)(firstAddr + 4), ctx.R4);
                Memory.Write32((uint)(firstAddr + 8), ctx.R5);
                Memory.Write32((uint)(firstAddr + 12), ctx.R6);
                Memory.Write32((uint)(firstAddr + 16), ctx.R7);
                Memory.Write32((uint)(firstAddr + 20), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(firstAddr, 6);
                // Frame layout from the new SP: R3, R4, R5, R6, R7 and LR at +0 to +20, which is
                // the order the two epilogues read back.
                ctx.R13 = (uint)(spBase - (uint)(6 * 4) /* 0x18 */);
                ctx.R1 = Loads.Word(0x027eca80);
                // R7 keeps the caller's record index for the table write made after a bit is
                // claimed.
                ctx.R7 = (uint)(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R0 = (uint)(1 << 24) /* 0x1000000 */;
                // R4 becomes base+0x530. The mask sits at R4+14 and a claim counter at R4+12.
                ctx.R4 = (uint)(ctx.R1 + (uint)(83 << 4) /* 0x530 */);
                Scheduler.Cycles += 4;
                // Resolved tail call to FUN_037FBE0C
                ctx.R14 = 0x027EC9F0;
                Recomp.PushActiveCall(0x027EC9F0);
                Funcs.FUN_037FBE0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EC9F0)) return;
            }
            Scheduler.Cycles += 16;
            // R6 keeps FUN_037FBE0C's result, which is passed to FUN_037FBDD4 on both exit paths.
            ctx.R6 = (uint)(ctx.R0);
            // The scan starts at bit 1. R5 is the candidate number and R0 its mask, and R0 equals
            // 1 << R5 on every pass.
            ctx.R5 = (uint)(1);
            ctx.R0 = (uint)(2);
            Scheduler.Cycles += 22;
            // Resolved tail call to FUN_027ECA64
            uint jmpTarget = ctx.R14;
            Funcs.FUN_027ECA64(ctx);
            Recomp.TailJump(ctx, jmpTarget, _entryLR);
        }
        public static void static_2_027ECA00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ECA00);
            uint _entryLR = ctx.R14 & ~1u;
            // A pending resume re-enters at the label it names. Two of these follow calls, and
            // 0x027ECA5C is the step to the next candidate.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x027ECA34)) goto L_027ECA34;
            if (Recomp.TakePendingResume(0x027ECA54)) goto L_027ECA54;
            if (Recomp.TakePendingResume(0x027ECA5C)) goto L_027ECA5C;
            }
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x027ECA00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ECA00); // 027eca00
            ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 14) /* 0xe */);
            // Tests the candidate bit against the mask and updates only N and Z. A set bit means
            // the number is taken.
            uint tmpAnd1 = ctx.R1 & ctx.R0;
            ctx.N = (tmpAnd1 >> 31) != 0;
            ctx.Z = tmpAnd1 == 0;
            if (!ctx.Z) // not eq
            {
                Scheduler.Cycles += 22;
                goto L_027ECA5C;
            }
            Scheduler.Cycles += 68;
            ctx.R0 <<= 0x10;
            // Marks the candidate as taken by ORing its bit into the mask. The shift pair keeps
            // only the low 16 bits of R0.
            ctx.R0 = ctx.R1 | (ctx.R0 >> 0x10);
            Memory.Write16((uint)(ctx.R4 + 14) /* 0xe */, (ushort)(ctx.R0));
            ctx.R0 = Loads.Halfword((uint)(ctx.R4 + 12) /* 0xc */);
            // The counter is stored as 16 bits and read back, so the stored value is what gets
            // compared. A count of 0xFFFF wraps to 0, not 1.
            ctx.R0 = (uint)(ctx.R0 + 1);
            Memory.Write16((uint)(ctx.R4 + 12) /* 0xc */, (ushort)(ctx.R0));
            ctx.R0 = Loads.Halfword((uint)(ctx.R4 + 12) /* 0xc */);
            {
                uint cmpRn1 = ctx.R0;
                uint cmpOp1 = (uint)1;
                uint cmpRes1 = (uint)(cmpRn1 - cmpOp1);
                ctx.N = (cmpRes1 >> 31) != 0;
                ctx.Z = cmpRes1 == 0;
                ctx.C = cmpRn1 >= cmpOp1;
                ctx.V = ((int)((cmpRn1 ^ cmpOp1) & (cmpRn1 ^ cmpRes1)) < 0);
            }
            // FUN_027EAA70 runs only when this claim moved the counter from 0 to 1.
            if (!ctx.Z) // not eq
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // Resolved tail call to FUN_027EAA70
                ctx.R14 = 0x027ECA34;
                Recomp.PushActiveCall(0x027ECA34);
                Funcs.FUN_027EAA70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECA34)) return;
            }
            L_027ECA34:
            Scheduler.Cycles += 52;
            ctx.R0 = Loads.Word(0x027eca80);
            ctx.R1 = (uint)(28);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = (uint)(ctx.R6);
            ctx.R2 = Loads.Word((uint)(ctx.R2 + (uint)(199 << 2) /* 0x31c */));
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
            {
                // Record address = R7*28 + table base. For R7 = 2 the claimed number is written to
                // table+58.
                uint tmpMulRes1 = ctx.R7 * ctx.R1 + ctx.R2;
                ctx.R1 = tmpMulRes1;
            }
            Memory.Write16((uint)(ctx.R1 + 2) /* 0x2 */, (ushort)(ctx.R5));
            Scheduler.Cycles += 4;
            // Resolved tail call to FUN_037FBDD4
            ctx.R14 = 0x027ECA54;
            Recomp.PushActiveCall(0x027ECA54);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECA54)) return;
            L_027ECA54:
            Scheduler.Cycles += 8;
            // The claimed number becomes the return value before static_2_027ECA78 pops the frame.
            ctx.R0 = (uint)(ctx.R5);
            Scheduler.Cycles += 22;
            // Resolved tail call to static_2_027ECA78
            uint jmpTarget1 = ctx.R14;
            Funcs.static_2_027ECA78(ctx);
            Recomp.TailJump(ctx, jmpTarget1, _entryLR);
            return;
            L_027ECA5C:
            Scheduler.Cycles += 8;
            // Steps to the next candidate: R5 = 1 with R0 = 2 becomes R5 = 2 with R0 = 4. Control
            // then returns to FUN_027ECA64 for the bound check.
            ctx.R5 = (uint)(ctx.R5 + 1);
            ctx.R0 <<= 1;
            // Resolved tail call to FUN_027ECA64
            Funcs.FUN_027ECA64(ctx);
        }
        public static void FUN_027ECA64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ECA64);
            uint _entryLR = ctx.R14 & ~1u;
            // Resuming at 0x027ECA74 goes straight to the epilogue, since FUN_037FBDD4 already
            // ran.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027ECA74))
            {
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027ECA64);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ECA64); // 027eca64
                {
                    uint cmpRn = (uint)(ctx.R5);
                    uint cmpOp = (uint)16;
                    uint cmpRes = (uint)(cmpRn - cmpOp);
                    ctx.N = (cmpRes >> 31) != 0;
                    ctx.Z = cmpRes == 0;
                    ctx.C = cmpRn >= cmpOp;
                    ctx.V = ((int)((cmpRn ^ cmpOp) & (cmpRn ^ cmpRes)) < 0);
                }
                // C set means R5 is 16 or more unsigned, so no number from 1 to 15 was free.
                // FUN_037FBDD4 gets R6 and the result will be 0.
                if (ctx.C) // hs
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = (uint)(ctx.R6);
                    Scheduler.Cycles += 4;
                    // Resolved tail call to FUN_037FBDD4
                    ctx.R14 = 0x027ECA74;
                    Recomp.PushActiveCall(0x027ECA74);
                    Funcs.FUN_037FBDD4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECA74)) return;
                }
                else
                {
                    Scheduler.Cycles += 22;
                    // Resolved tail call to static_2_027ECA00
                    uint jmpTarget = ctx.R14;
                    // Otherwise the candidate is tried. static_2_027ECA00 either claims it or
                    // comes back here with R5 raised by one.
                    Funcs.static_2_027ECA00(ctx);
                    Recomp.TailJump(ctx, jmpTarget, _entryLR);
                    return;
                }
            }
            Scheduler.Cycles += 14;
            ctx.R0 = (uint)(0);
            // LDMIA(read)
            uint adrMem = ctx.R13;
            uint adrMemBack = adrMem;
            ctx.R3 = Memory.Read32(adrMemBack);
            ctx.R4 = Memory.Read32((uint)(adrMemBack + 4));
            ctx.R5 = Memory.Read32((uint)(adrMemBack + 8));
            ctx.R6 = Memory.Read32((uint)(adrMemBack + 12));
            ctx.R7 = Memory.Read32((uint)(adrMemBack + 16));
            ctx.R14 = Memory.Read32((uint)(adrMemBack + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(adrMemBack, 6);
            ctx.R13 = (uint)(adrMem + (uint)(6 * 4) /* 0x18 */);
            uint jmpTgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmpTgt, (jmpTgt & 1) != 0);
            if ((jmpTgt & ~1u) != _entryLR) // Tail jump
            {
                // Return targets from 0x027ECA66 to 0x027ECA7F lie in this code and raise a jump
                // error.
                if ((jmpTgt & ~1u) - 0x027ECA66u < 0x1Au)
                {
                    throw Recomp.JumpError("FUN_027ECA64", 0x027ECA7Cu, jmpTgt);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jmpTgt);
                Recomp.TailJump(ctx, savedLR, _entryLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
        public static void static_2_027ECA78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ECA78);
            uint _entryLR = ctx.R14 & ~1u;
            // Reached only after a successful claim, with R0 already holding the claimed number.
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x027ECA78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ECA78); // 027eca78
            // LDMIA(read)
            uint adrMem1 = ctx.R13;
            uint adrMemBack1 = adrMem1;
            ctx.R3 = Memory.Read32(adrMemBack1);
            ctx.R4 = Memory.Read32((uint)(adrMemBack1 + 4));
            ctx.R5 = Memory.Read32((uint)(adrMemBack1 + 8));
            ctx.R6 = Memory.Read32((uint)(adrMemBack1 + 12));
            ctx.R7 = Memory.Read32((uint)(adrMemBack1 + 16));
            ctx.R14 = Memory.Read32((uint)(adrMemBack1 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(adrMemBack1, 6);
            ctx.R13 = (uint)(adrMem1 + (uint)(6 * 4) /* 0x18 */);
            uint jmpTgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmpTgt, (jmpTgt & 1) != 0);
            if ((jmpTgt & ~1u) != _entryLR) // Tail jump
            {
                // Only 0x027ECA7A to 0x027ECA7F count as its own body here. Every other foreign
                // target is followed through IndirectJump.
                if ((jmpTgt & ~1u) - 0x027ECA7Au < 0x6u)
                {
                    throw Recomp.JumpError("static_2_027ECA78", 0x027ECA7Cu, jmpTgt);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jmpTgt);
                Recomp.TailJump(ctx, savedLR, _entryLR);
            }
            // The Thumb state bit follows bit 0 of the restored LR.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
