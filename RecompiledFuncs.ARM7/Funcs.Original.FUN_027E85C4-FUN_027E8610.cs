/*
 * Walks four singly linked lists of 32-byte entries, removes some nodes and moves them to another
 * list, then checks arguments for a separate routine. static_2_027E846C loads the head of list R6
 * into R10. FUN_027E85C4 then either handles that node through static_2_027E8488, moves to the
 * next list, or bumps an outer count and finally restores registers and returns. All three share
 * one stack frame: [sp+0] holds the previous index, [sp+4] the address of the link to patch,
 * [sp+0xC] the outer count. FUN_027E8610 checks its register and stack arguments, then goes to
 * static_2_027E880C on any failed check or to FUN_027E8804 otherwise.
 */
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Starts list R6. Its head index is the halfword at R11 + R6*4, and the halfword two bytes
        /// later is the tail, which the unlink code rewrites. For example, R6 = 2 puts the head at
        /// R11+8 and the tail at R11+0xA.
        /// </summary>
        public static void static_2_027E846C(RecompContext ctx) {
            Recomp.NoteEntry(0x027E846C);
            // This is the entry return address with bit 0 cleared; it is handed to TailJump when
            // control leaves.
            uint __ra = ctx.R14 & ~1u;
            // Each block charges its cycle cost first and calls HandleEvents once Cycles reaches
            // NextEvent, before any register or memory change.
            Scheduler.Cycles += 60;
            Recomp.NoteBlock(ctx, 0x027E846C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E846C);
            ctx.R0 = ctx.R6 << 2;
            ctx.R10 = Loads.Halfword(ctx.R11 + ctx.R0);
            ctx.R0 = Loads.Word(0x027E860C);
            ctx.R7 = ctx.R11 + (ctx.R6 << 2);
            // [sp+4] starts as the head slot's address, so removing the first node writes its
            // successor straight into the head. [sp+0] starts as the end marker read from
            // 0x027E860C, meaning there is no previous node.
            Memory.Write32(ctx.R13 + 0x4, ctx.R7);
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            Scheduler.Cycles += 22;
            {
                uint __retaddr = ctx.R14;
                // Control goes on to the loop test instead of returning here; nothing runs after
                // TailJump.
                Funcs.FUN_027E85C4(ctx);
                Recomp.TailJump(ctx, __retaddr, __ra);
                return;
            }
        }

        /// <summary>
        /// Handles node R10 of the current list. R5 is the base of an array of 32-byte entries, and
        /// the halfword at offset 0 of each entry is the next index.
        /// </summary>
        public static void static_2_027E8488(RecompContext ctx) {
            Recomp.NoteEntry(0x027E8488);
            // When an unwind is being resumed, this jumps straight to the point after whichever
            // call it stopped in.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E84BC)) goto L_027E84BC;
                if (Recomp.TakePendingResume(0x027E8554)) goto L_027E8554;
                if (Recomp.TakePendingResume(0x027E8598)) goto L_027E8598;
            }

            Scheduler.Cycles += 86;
            Recomp.NoteBlock(ctx, 0x027E8488);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E8488);
            // For example, R10 = 3 gives R8 = R5 + 0x60.
            ctx.R8 = ctx.R5 + (ctx.R10 << 5);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0x6);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10);
            // Only the upper 16 bits of the word at [sp+0x10] act as the mask; 0x00FF0000 keeps
            // just the low byte of each field.
            ctx.R0 = ctx.R1 & (ctx.R0 >> 16);
            Memory.Write16(ctx.R8 + 0x6, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0xa);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10);
            ctx.R0 = ctx.R1 & (ctx.R0 >> 16);
            Memory.Write16(ctx.R8 + 0xa, (ushort)ctx.R0);
            // If the masked value at +6 is nonzero, the node stays in place and the walk only
            // advances. If it is zero, the node goes through the removal path below.
            ctx.R0 = Loads.Halfword(ctx.R8 + 0x6);
            {
                uint __op1 = ctx.R0;
                uint __op2 = 0x0;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E8598;
            }

            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027E84BC;
            // The call is registered with its return point, so an unwind passing through it can
            // later resume at L_027E84BC. If an unwind is active and does not stop here, the
            // method returns at once.
            Recomp.PushActiveCall(0x027E84BC);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E84BC)) return;
            L_027E84BC:;
            Scheduler.Cycles += 378;
            // R0 after the call is used as a record address, and the record is filled as follows.
            // It gets the fixed values 0x81, 0 and 0x14. Node halfwords +2, +4, +6, +8 go to +0xA
            // through +0x10, and +0xE goes to +0x18. The words at +0x14, +0x18 and +0x1C go to
            // +0x14, +0x1C and +0x20, and halfword +0x10 goes to +0x1A.
            ctx.R1 = 0x81u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0x0u;
            Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
            ctx.R1 = 0x14u;
            Memory.Write16(ctx.R0 + 0x8, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0x2);
            ctx.R3 = Loads.Word(ctx.R13 + 0x14);
            Memory.Write16(ctx.R0 + 0xa, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0x4);
            Memory.Write16(ctx.R0 + 0xc, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0x6);
            Memory.Write16(ctx.R0 + 0xe, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0x8);
            Memory.Write16(ctx.R0 + 0x10, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0xe);
            Memory.Write16(ctx.R0 + 0x18, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R8 + 0x14);
            Memory.Write32(ctx.R0 + 0x14, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R8 + 0x18);
            Memory.Write32(ctx.R0 + 0x1c, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R8 + 0x1c);
            Memory.Write32(ctx.R0 + 0x20, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 0x10);
            Memory.Write16(ctx.R0 + 0x1a, (ushort)ctx.R1);
            // The halfword at offset 0x88 of the object whose address is at [sp+0x14] sets the
            // order in which the halfwords at R9+0x30 and R9+0x32 fill +0x24 and +0x26.
            ctx.R3 = Loads.Halfword(ctx.R3 + 0x88);
            ctx.R1 = Loads.Halfword(ctx.R9 + 0x30);
            {
                uint __op1 = ctx.R3;
                ctx.Z = __op1 == 0;
            }
            ctx.R2 = Loads.Halfword(ctx.R9 + 0x32);
            // If that halfword is zero, +0x24 gets the R9+0x30 value; otherwise it gets the
            // R9+0x32 value.
            if (ctx.Z) ctx.R3 = ctx.R1;
            if (!ctx.Z) ctx.R3 = ctx.R2;
            Memory.Write16(ctx.R0 + 0x24, (ushort)ctx.R3);
            ctx.R3 = Loads.Word(ctx.R13 + 0x14);
            ctx.R3 = Loads.Halfword(ctx.R3 + 0x88);
            {
                uint __op1 = ctx.R3;
                uint __op2 = 0x0;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            // The same halfword, reloaded, decides here. If it is nonzero, +0x26 gets the R9+0x30
            // value; if it is zero, R2 keeps the R9+0x32 value. So each source value lands in
            // exactly one of the two fields.
            if (!ctx.Z) ctx.R2 = ctx.R1;
            Memory.Write16(ctx.R0 + 0x26, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027E8554;
            Recomp.PushActiveCall(0x027E8554);
            // R0 still holds the filled record's address at this call.
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E8554)) return;
            L_027E8554:;
            Scheduler.Cycles += 124;
            // If the node was the tail (its next index is the end marker), the tail halfword at
            // R7+2 becomes the previous index from [sp+0]. That is the end marker again when the
            // list becomes empty.
            ctx.R1 = Loads.Halfword(ctx.R8);
            ctx.R0 = Loads.Word(0x027E860C);
            {
                uint __res = (uint)(ctx.R1 - ctx.R0);
                ctx.Z = __res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(ctx.R13 + 0x0);
            }

            if (ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R7 + 0x2, (ushort)ctx.R0);
            }

            // The predecessor's link, reached through [sp+4], takes the node's next index, and the
            // node's own next is then set to the end marker.
            ctx.R1 = Loads.Halfword(ctx.R8);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(0x027E860C);
            Memory.Write16(ctx.R8, (ushort)ctx.R0);
            // Appends the node to a second list whose head is at R4+0xF8 and tail at R4+0xFA. An
            // empty list (tail equals the end marker) gets it as head; otherwise the old tail's
            // next points to it, and either way it becomes the new tail. For example, a tail of 5
            // stores R10 at R5+0xA0.
            ctx.R1 = Loads.Halfword(ctx.R4 + 0xfa);
            {
                uint __res = (uint)(ctx.R1 - ctx.R0);
                ctx.Z = __res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R4 + 0xf8, (ushort)ctx.R10);
            }

            if (!ctx.Z) ctx.R0 = ctx.R1 << 5;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R10);
            }

            Memory.Write16(ctx.R4 + 0xfa, (ushort)ctx.R10);
            // R10 goes back to the previous index, so the step below reads the removed node's
            // successor through the predecessor's link.
            ctx.R10 = Loads.Word(ctx.R13 + 0x0);
            L_027E8598:;
            // Advances the walk, making the node in R10 the previous one. [sp+4] then points at
            // its next field, or at the head slot R7 when R10 is the end marker. R10 loads the
            // next index from that same place.
            Scheduler.Cycles += 62;
            ctx.R0 = Loads.Word(0x027E860C);
            Memory.Write32(ctx.R13 + 0x0, ctx.R10);
            {
                uint __res = (uint)(ctx.R10 - ctx.R0);
                ctx.Z = __res == 0;
            }
            if (!ctx.Z) ctx.R0 = ctx.R5 + (ctx.R10 << 5);
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            }
            ctx.R0 = Loads.Word(0x027E860C);
            if (ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x4, ctx.R7);
            }
            {
                uint __op1 = ctx.R10;
                uint __op2 = ctx.R0;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            if (!ctx.Z) ctx.R0 = ctx.R10 << 5;
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R10 = Loads.Halfword(ctx.R5 + ctx.R0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R10 = Loads.Halfword(ctx.R7);
            }
            // This is a plain call into the loop test; this method returns once it does.
            Funcs.FUN_027E85C4(ctx);
        }

        /// <summary>
        /// Runs the loop test and exit for the list walk. If R10 is not the end marker, the node is
        /// handled. Otherwise R6 moves to the next list. After four lists it bumps [sp+0xC] and
        /// repeats through static_2_027E8450 while the count is below 2.
        /// </summary>
        public static void FUN_027E85C4(RecompContext ctx) {
            Recomp.NoteEntry(0x027E85C4);
            uint __ra = ctx.R14 & ~1u;
            // On a resumed unwind that stopped inside the FUN_037FCEB4 call, this skips straight
            // to the exit sequence.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E85FC)) {
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x027E85C4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E85C4);
                ctx.R0 = Loads.Word(0x027E860C);
                {
                    uint __op1 = ctx.R10;
                    uint __op2 = ctx.R0;
                    uint __res = (uint)(__op1 - __op2);
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    {
                        uint __retaddr = ctx.R14;
                        Funcs.static_2_027E8488(ctx);
                        Recomp.TailJump(ctx, __retaddr, __ra);
                        return;
                    }
                }

                Scheduler.Cycles += 12;
                // This is a signed test for R6 < 4 (N != V), so lists 0 to 3 are visited. For
                // example, R6 = 3 becomes 4 and falls through.
                ctx.R6 = ctx.R6 + 0x1;
                {
                    uint __op1 = ctx.R6;
                    uint __op2 = 0x4;
                    uint __res = (uint)(__op1 - __op2);
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 22;
                    {
                        uint __retaddr = ctx.R14;
                        Funcs.static_2_027E846C(ctx);
                        Recomp.TailJump(ctx, __retaddr, __ra);
                        return;
                    }
                }

                Scheduler.Cycles += 36;
                // For example, the count goes from 0 to 1 and loops, then from 1 to 2 and leaves.
                ctx.R0 = Loads.Word(ctx.R13 + 0xc);
                ctx.R0 = ctx.R0 + 0x1;
                Memory.Write32(ctx.R13 + 0xc, ctx.R0);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x2;
                    uint __res = (uint)(__op1 - __op2);
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 22;
                    {
                        uint __retaddr = ctx.R14;
                        Funcs.static_2_027E8450(ctx);
                        Recomp.TailJump(ctx, __retaddr, __ra);
                        return;
                    }
                }

                Scheduler.Cycles += 12;
                // R0 = R9 + 0x71C is passed to FUN_037FCEB4 after both outer passes.
                ctx.R0 = ctx.R9 + 0x31c;
                ctx.R0 = ctx.R0 + 0x400;
                Scheduler.Cycles += 4;
                ctx.R14 = (uint)0x027E85FC;
                Recomp.PushActiveCall(0x027E85FC);
                Funcs.FUN_037FCEB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E85FC)) return;
            }

            Scheduler.Cycles += 14;
            // Drops the 0x18-byte local area holding [sp+0] through [sp+0x14], then restores
            // R3-R11 and R14 in that order from the next 40 bytes.
            ctx.R13 = ctx.R13 + 0x18;
            {
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4);
                ctx.R5 = Memory.Read32(__addr + 8);
                ctx.R6 = Memory.Read32(__addr + 12);
                ctx.R7 = Memory.Read32(__addr + 16);
                ctx.R8 = Memory.Read32(__addr + 20);
                ctx.R9 = Memory.Read32(__addr + 24);
                ctx.R10 = Memory.Read32(__addr + 28);
                ctx.R11 = Memory.Read32(__addr + 32);
                ctx.R14 = Memory.Read32(__addr + 36);
                // The sequential transfer saving is subtracted from the block's charge.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 10);
                ctx.R13 = __base + 40;
            }
            uint __dest = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__dest, (__dest & 1) != 0);
            // If the restored R14 differs from the entry return address, control continues at R14
            // through IndirectJump. A target from 0x027E85C6 up to 66 bytes past it raises
            // JumpError instead.
            if ((__dest & ~1u) != __ra) {
                if ((__dest & ~1u) - 0x027E85C6 < 66) throw Recomp.JumpError("FUN_027E85C4", 0x027E8604, __dest);
                uint __outer = ctx.R14;
                Recomp.IndirectJump(ctx, __dest);
                Recomp.TailJump(ctx, __outer, __ra);
            }
            // Bit 5 of CPSR is set from bit 0 of R14, so an odd return address resumes in Thumb
            // state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14) & 0x1) << 5), 0xFF);
        }

        /// <summary>
        /// Checks its arguments before going on. R10 (taken from R0) must be below 16 and differ
        /// from the halfword at R5+0x188. The halfword stack argument in R6 must be even and within
        /// 1 to 0x204. Any failed check goes to static_2_027E880C; otherwise FUN_027E8804 runs with
        /// R9 pointing at 16-byte slot R10.
        /// </summary>
        public static void FUN_027E8610(RecompContext ctx) {
            Recomp.NoteEntry(0x027E8610);
            uint __ra = ctx.R14 & ~1u;
            Scheduler.Cycles += 130;
            Recomp.NoteBlock(ctx, 0x027E8610);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E8610);
            {
                // R0-R3 are stored just below the caller's stack pointer, then R3-R11 and R14
                // below them, then 16 bytes of locals. This puts the caller's first stack argument
                // at sp+0x48.
                uint __base = ctx.R13;
                uint __addr = __base - 16;
                Memory.Write32(__addr, ctx.R0);
                Memory.Write32(__addr + 4, ctx.R1);
                Memory.Write32(__addr + 8, ctx.R2);
                Memory.Write32(__addr + 12, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4);
                ctx.R13 = __base - 16;
            }
            {
                uint __base = ctx.R13;
                uint __addr = __base - 10u * 4;
                Memory.Write32(__addr, ctx.R3);
                Memory.Write32(__addr + 4, ctx.R4);
                Memory.Write32(__addr + 8, ctx.R5);
                Memory.Write32(__addr + 12, ctx.R6);
                Memory.Write32(__addr + 16, ctx.R7);
                Memory.Write32(__addr + 20, ctx.R8);
                Memory.Write32(__addr + 24, ctx.R9);
                Memory.Write32(__addr + 28, ctx.R10);
                Memory.Write32(__addr + 32, ctx.R11);
                Memory.Write32(__addr + 36, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 10);
                ctx.R13 = __base - 10u * 4;
            }
            ctx.R13 = ctx.R13 - 16;
            ctx.R4 = Loads.Word(0x027E881C);
            // The halfword stack argument goes to R6, and the next stack word is copied to [sp+8].
            // R2 and R3 go to [sp+0] and [sp+4].
            ctx.R6 = Loads.Halfword(ctx.R13 + 0x48);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4c);
            // R5 is the word at offset 0x550 of the structure whose address is stored at
            // 0x027E881C.
            ctx.R5 = Loads.Word(ctx.R4 + 0x550);
            Memory.Write32(ctx.R13 + 0x8, ctx.R1);
            ctx.R10 = ctx.R0;
            Memory.Write32(ctx.R13 + 0x0, ctx.R2);
            Memory.Write32(ctx.R13 + 0x4, ctx.R3);
            {
                uint __op1 = ctx.R6;
                uint __op2 = 0x0;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                {
                    uint __retaddr = ctx.R14;
                    Funcs.static_2_027E880C(ctx);
                    Recomp.TailJump(ctx, __retaddr, __ra);
                    return;
                }
            }

            Scheduler.Cycles += 8;
            {
                uint __op1 = ctx.R6;
                uint __op2 = 0x204;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            // This is an unsigned above test (C set and Z clear). R6 = 0x204 passes because Z is
            // set, while 0x206 fails.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                {
                    uint __retaddr = ctx.R14;
                    Funcs.static_2_027E880C(ctx);
                    Recomp.TailJump(ctx, __retaddr, __ra);
                    return;
                }
            }

            Scheduler.Cycles += 18;
            ctx.R4 = ctx.R5 + 0x100;
            // The halfword at R5+0x188 is a value R10 must not equal, and R4 = R5+0x100 stays live
            // for the routine that follows.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x88);
            {
                uint __op1 = ctx.R10;
                uint __op2 = ctx.R0;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                {
                    uint __retaddr = ctx.R14;
                    Funcs.static_2_027E880C(ctx);
                    Recomp.TailJump(ctx, __retaddr, __ra);
                    return;
                }
            }

            Scheduler.Cycles += 8;
            {
                uint __op1 = ctx.R10;
                uint __op2 = 0x10;
                uint __res = (uint)(__op1 - __op2);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) >> 31) != 0;
            }
            // The compare is unsigned, so any R10 of 16 or more fails, including values that would
            // be negative as signed.
            if (ctx.C) {
                Scheduler.Cycles += 22;
                {
                    uint __retaddr = ctx.R14;
                    Funcs.static_2_027E880C(ctx);
                    Recomp.TailJump(ctx, __retaddr, __ra);
                    return;
                }
            }

            Scheduler.Cycles += 8;
            {
                // Only bit 0 is tested: 0x202 passes and 0x203 fails.
                uint __op1 = ctx.R6 & 0x1;
                ctx.N = (int)__op1 < 0;
                ctx.Z = __op1 == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                {
                    uint __retaddr = ctx.R14;
                    Funcs.static_2_027E880C(ctx);
                    Recomp.TailJump(ctx, __retaddr, __ra);
                    return;
                }
            }

            Scheduler.Cycles += 34;
            ctx.R0 = ctx.R5 + 0x1f8;
            // Slots are 16 bytes apart starting at R5+0x1F8. For example, R10 = 3 gives R9 = R5 +
            // 0x228.
            ctx.R9 = ctx.R0 + (ctx.R10 << 4);
            ctx.R0 = 0x1;
            // [sp+0xC] is set to 1 before control moves on to FUN_027E8804.
            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            Scheduler.Cycles += 22;
            {
                uint __retaddr = ctx.R14;
                Funcs.FUN_027E8804(ctx);
                Recomp.TailJump(ctx, __retaddr, __ra);
                return;
            }
        }
    }
}
