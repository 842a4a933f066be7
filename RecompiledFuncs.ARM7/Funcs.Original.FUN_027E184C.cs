/*
 * Handles one queued record per pass on the ARM7 side and loops back to fetch another when a
 * record is skipped. FUN_037FCD2C fills the frame slot SP+0x40, whose word becomes the record base
 * in R9. The halfword code at R9+0xC is then classified by signed and equality comparisons and by
 * a five-way jump table, and each handler works on a state block whose address is read from the
 * word at 0x027E27F4 plus 0x550 and kept in R8. Handlers update bit masks, 8-byte pairs and 6-byte
 * table entries in that block, fill small halfword buffers returned by FUN_038050B8, and leave
 * through a tail target followed by TailJump with the entry link. All working state lives in ctx
 * registers, flags, the 0x68-byte stack frame and memory, cycle costs are added to
 * Scheduler.Cycles, and an unwinding callee either resumes at the label after its call or makes
 * this method return.
 */
using System;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using Loads = LibRecomp.ARM7.Loads;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
using Shifter = LibRecomp.Shifter;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On the normal entry path incoming R0–R3 are never read: only R13 (stack pointer),
            /// R14 (return link) and the callee-saved R4–R11, which are pushed and later handed
            /// over through the tail paths, matter to this method.
            /// </summary>
            public static void FUN_027E184C(LibRecomp.RecompContext ctx)
            {
                // The entry address is noted before the resume dispatch, so fresh entries and
                // resumed entries are both recorded.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E184Cu);
                // Bit 0 of an ARM link value marks Thumb state; clearing it gives the plain return
                // address. It is captured here because R14 is overwritten by every call's return
                // address and once by a data load, yet every exit must still pass the caller's
                // link to TailJump.
                global::System.UInt32 _link_0 = ctx.R14 & ~1u;
                // A resumed entry jumps straight to the label for the stored address, skipping the
                // register push and frame setup, so ctx registers, flags and the stack frame must
                // already be as they were when the method was left.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    // 0x027E185C is the loop head that fetches the next record; every other
                    // address in this list is either the instruction after a call or a block start
                    // that carries its own NoteBlock.
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E185Cu)) goto __restore;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1870u)) goto __restore_1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1880u)) goto __restore_2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1884u)) goto __restore_3;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E18A4u)) goto __restore_4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1910u)) goto __restore_5;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E191Cu)) goto __restore_6;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1938u)) goto __restore_7;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1948u)) goto __restore_8;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E194Cu)) goto __restore_9;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E195Cu)) goto __restore_10;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1960u)) goto __restore_11;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1964u)) goto __restore_12;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1974u)) goto __restore_13;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1984u)) goto __restore_14;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1994u)) goto __restore_15;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1998u)) goto __restore_16;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A50u)) goto __restore_17;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A58u)) goto __restore_18;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A5Cu)) goto __restore_19;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A64u)) goto __restore_20;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A68u)) goto __restore_21;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A70u)) goto __restore_22;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1A7Cu)) goto __restore_23;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1AB0u)) goto __restore_24;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1AC8u)) goto __restore_25;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1AE0u)) goto __restore_26;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1AE4u)) goto __restore_27;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1AE8u)) goto __restore_28;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1AF0u)) goto __restore_29;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B08u)) goto __restore_30;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B0Cu)) goto __restore_31;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B24u)) goto __restore_32;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B30u)) goto __restore_33;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B34u)) goto __restore_34;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B64u)) goto __restore_35;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B68u)) goto __restore_36;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B7Cu)) goto __restore_37;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1B80u)) goto __restore_38;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1BC0u)) goto __restore_39;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1BD8u)) goto __restore_40;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1BE8u)) goto __restore_41;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1C0Cu)) goto __restore_42;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1C30u)) goto __restore_43;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1C40u)) goto __restore_44;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1C4Cu)) goto __restore_45;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1C70u)) goto __restore_46;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1C74u)) goto __restore_47;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1CA8u)) goto __restore_48;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1CD8u)) goto __restore_49;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1CE0u)) goto __restore_50;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1CF4u)) goto __restore_51;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1CF8u)) goto __restore_52;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1D20u)) goto __restore_53;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1D34u)) goto __restore_54;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1D4Cu)) goto __restore_55;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1D50u)) goto __restore_56;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1D64u)) goto __restore_57;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1D68u)) goto __restore_58;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1EACu)) goto __restore_59;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1EC0u)) goto __restore_60;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1EC4u)) goto __restore_61;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1EC8u)) goto __restore_62;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1ED4u)) goto __restore_63;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1F1Cu)) goto __restore_64;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1F2Cu)) goto __restore_65;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1F3Cu)) goto __restore_66;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1F40u)) goto __restore_67;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1F5Cu)) goto __restore_68;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1F64u)) goto __restore_69;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1FC8u)) goto __restore_70;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1FCCu)) goto __restore_71;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1FECu)) goto __restore_72;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2068u)) goto __restore_73;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E20E8u)) goto __restore_74;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E20F0u)) goto __restore_75;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2110u)) goto __restore_76;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2114u)) goto __restore_77;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2134u)) goto __restore_78;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2160u)) goto __restore_79;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2170u)) goto __restore_80;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2180u)) goto __restore_81;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E21ACu)) goto __restore_82;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E21C4u)) goto __restore_83;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E21D8u)) goto __restore_84;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E21F4u)) goto __restore_85;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E21F8u)) goto __restore_86;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2204u)) goto __restore_87;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E221Cu)) goto __restore_88;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2234u)) goto __restore_89;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2248u)) goto __restore_90;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2280u)) goto __restore_91;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2284u)) goto __restore_92;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2288u)) goto __restore_93;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E22C4u)) goto __restore_94;
                }
                // Each basic block adds its fixed cycle cost up front; a taken branch costs 22
                // more, a skipped conditional instruction adds little or nothing.
                Scheduler.Cycles += 30;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E184Cu);
                // Pending scheduler events run only at block boundaries that carry a NoteBlock,
                // and only once Cycles has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E184Cu);
                // Nine registers (R4–R11 and R14) are stored as consecutive words below the stack
                // pointer, lowest register at the lowest address, which is the layout of a
                // full-descending push.
                global::System.UInt32 _ea_0 = ctx.R13 - 0x24u;
                Memory.Write32(_ea_0 + 0x0u, ctx.R4);
                Memory.Write32(_ea_0 + 0x4u, ctx.R5);
                Memory.Write32(_ea_0 + 0x8u, ctx.R6);
                Memory.Write32(_ea_0 + 0xCu, ctx.R7);
                Memory.Write32(_ea_0 + 0x10u, ctx.R8);
                Memory.Write32(_ea_0 + 0x14u, ctx.R9);
                Memory.Write32(_ea_0 + 0x18u, ctx.R10);
                Memory.Write32(_ea_0 + 0x1Cu, ctx.R11);
                Memory.Write32(_ea_0 + 0x20u, ctx.R14);
                // The nine stores are sequential, so the timing helper returns a discount that is
                // taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0, 0x09);
                // The 0x24-byte save area and the 0x44-byte local area give a 0x68-byte frame; the
                // locals used are the words at SP+0x0, 0x4, 0x8, 0xC, 0x10, 0x14, 0x18, 0x28, 0x40
                // and the six bytes at SP+0x38.
                ctx.R13 = ctx.R13 - 0x24u;
                ctx.R13 = ctx.R13 - 0x44u;
                // R4 and R5 are never written again: R4 stays 1 as the bit shifted into masks and
                // ORed into stored words, R5 stays 0 as the value used to clear fields and buffer
                // halfwords.
                ctx.R4 = 0x1u;
                ctx.R5 = 0x0u;
            // Loop head: reached on first entry and again from the state check below whenever the
            // current record is skipped.
            __restore:;
                Scheduler.Cycles += 22;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E185Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E185Cu);
                // The arguments are the word at 0x027E27F0 plus 0x28, the address of the frame
                // slot SP+0x40, and 1.
                ctx.R0 = Loads.Word(0x027E27F0u);
                ctx.R1 = ctx.R13 + 0x40u;
                ctx.R0 = ctx.R0 + 0x28u;
                ctx.R2 = 0x1u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1870u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1870u);
                Funcs.FUN_037FCD2C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If the callee is unwinding, TryResumeAt decides whether execution continues at
                // the label right after the call; when it refuses, this method returns at once
                // without running its exit path.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1870u)) return;
            __restore_1:;
                Scheduler.Cycles += 14;
                // The word in the slot whose address was passed in R1 becomes R9, the record base
                // that every later handler reads from.
                ctx.R9 = Loads.Word(ctx.R13 + 0x40u);
                {
                    // Comparisons set the four ARM flags as a subtraction would: N is the sign of
                    // the result, Z means equal, C means no borrow (first operand unsigned greater
                    // or equal), and V is signed overflow of the subtraction.
                    global::System.UInt32 _cmp_0 = ctx.R9;
                    global::System.UInt32 _cmp_1 = 0u;
                    global::System.UInt32 _cmp_2 = _cmp_0 - _cmp_1;
                    ctx.N = (global::System.Int32)(_cmp_2) < 0;
                    ctx.Z = _cmp_2 == 0;
                    ctx.C = _cmp_0 >= _cmp_1;
                    ctx.V = ((_cmp_0 ^ _cmp_1) & (_cmp_0 ^ _cmp_2)) >> 31 != 0;
                }
                // A nonzero record pointer goes on to classification; zero means there is nothing
                // to process and the method finishes.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_3;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1880u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1880u);
                // Called with no argument set up here; afterwards the method leaves through
                // FUN_027E2934 rather than the common FUN_027E2910 exit.
                Funcs.FUN_037FC730(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1880u)) return;
            __restore_2:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // Exit pattern: the current R14 is captured, the tail target runs with ctx as it
                // stands, then TailJump receives that R14 and the caller's cleaned link, and the
                // method returns.
                global::System.UInt32 _tail_0 = ctx.R14;
                Funcs.FUN_027E2934(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_0, _link_0);
                return;
            __restore_3:;
                Scheduler.Cycles += 26;
                // The halfword at R9+0xC is split: R1 keeps the low byte, R0 keeps the high byte
                // still shifted up by eight. For 0x0185, R1 becomes 0x85 and R0 becomes 0x100.
                ctx.R0 = Loads.Halfword(ctx.R9 + 0xCu);
                ctx.R1 = ctx.R0 & 0x000000FFu;
                ctx.R0 = ctx.R0 & 0x0000FF00u;
                ctx.R0 = ctx.R0 << 16;
                // The logical shift by 16 after the shift left by 16 only drops bits above 15, so
                // Z tells whether the high byte is zero.
                global::System.UInt32 _or_0 = ctx.R0 >> 16;
                ctx.Z = _or_0 == 0u;
                ctx.C = ((ctx.R0 & 0x00008000u) != 0u);
                ctx.R0 = _or_0;
                // The record continues only when the high byte is 0 or 1 (R0 is 0 or 0x100); for
                // 0x0285, R0 is 0x200 and the method leaves through static_2_027E291C.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    {
                        global::System.UInt32 _cmp_3 = ctx.R0;
                        global::System.UInt32 _cmp_4 = 0x100u;
                        global::System.UInt32 _cmp_5 = _cmp_3 - _cmp_4;
                        ctx.N = (global::System.Int32)(_cmp_5) < 0;
                        ctx.Z = _cmp_5 == 0;
                        ctx.C = _cmp_3 >= _cmp_4;
                        ctx.V = ((_cmp_3 ^ _cmp_4) & (_cmp_3 ^ _cmp_5)) >> 31 != 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        global::System.UInt32 _tail_1 = ctx.R14;
                        Funcs.static_2_027E291C(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_1, _link_0);
                        return;
                    }
                }
            __restore_4:;
                Scheduler.Cycles += 8;
                {
                    // Bit 7 of the low byte must be set; for a code of 0x0105 it is clear and the
                    // method leaves through static_2_027E291C.
                    global::System.UInt32 _bit_0 = ctx.R1 & 0x80u;
                    ctx.N = (global::System.Int32)(_bit_0) < 0;
                    ctx.Z = _bit_0 == 0u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_2 = ctx.R14;
                    Funcs.static_2_027E291C(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_2, _link_0);
                    return;
                }
                Scheduler.Cycles += 36;
                // The word at 0x027E27F4 is a pointer; the word at offset 0x54C from it decides
                // whether the state block is consulted at all.
                ctx.R0 = Loads.Word(0x027E27F4u);
                ctx.R0 = Loads.Word(ctx.R0 + 0x54Cu);
                {
                    global::System.UInt32 _cmp_6 = ctx.R0;
                    global::System.UInt32 _cmp_7 = 0u;
                    global::System.UInt32 _cmp_8 = _cmp_6 - _cmp_7;
                    ctx.N = (global::System.Int32)(_cmp_8) < 0;
                    ctx.Z = _cmp_8 == 0;
                    ctx.C = _cmp_6 >= _cmp_7;
                    ctx.V = ((_cmp_6 ^ _cmp_7) & (_cmp_6 ^ _cmp_8)) >> 31 != 0;
                }
                // These four guarded steps reproduce ARM conditional execution: when the word at
                // +0x54C is zero none of them runs and Z stays set from that test; otherwise R8 is
                // loaded from offset 0x550, R3 gets the halfword at R8, and Z is recomputed from
                // R3 against 1.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(0x027E27F4u);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R8 = Loads.Word(ctx.R0 + 0x550u);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Loads.Halfword(ctx.R8);
                }
                if (!ctx.Z)
                {
                    global::System.UInt32 _cmp_9 = ctx.R3;
                    global::System.UInt32 _cmp_10 = 1u;
                    global::System.UInt32 _cmp_11 = _cmp_9 - _cmp_10;
                    ctx.N = (global::System.Int32)(_cmp_11) < 0;
                    ctx.Z = _cmp_11 == 0;
                    ctx.C = _cmp_9 >= _cmp_10;
                    ctx.V = ((_cmp_9 ^ _cmp_10) & (_cmp_9 ^ _cmp_11)) >> 31 != 0;
                }
                // Z set here means either the word at +0x54C was zero or the state halfword at R8
                // equals 1; in both cases the record is dropped and the loop fetches the next one.
                // Past this point R8 is the state block base and R3 its first halfword.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore;
                }
                Scheduler.Cycles += 20;
                // R2 is the full 16-bit code and R1 a boundary word read from 0x027E27F8; R1 stays
                // live as the boundary for the checks at __restore_6 and __restore_7.
                ctx.R2 = Loads.Halfword(ctx.R9 + 0xCu);
                ctx.R1 = Loads.Word(0x027E27F8u);
                {
                    global::System.UInt32 _cmp_12 = ctx.R2;
                    global::System.UInt32 _cmp_13 = ctx.R1;
                    global::System.UInt32 _cmp_14 = _cmp_12 - _cmp_13;
                    ctx.N = (global::System.Int32)(_cmp_14) < 0;
                    ctx.Z = _cmp_14 == 0;
                    ctx.C = _cmp_12 >= _cmp_13;
                    ctx.V = ((_cmp_12 ^ _cmp_13) & (_cmp_12 ^ _cmp_14)) >> 31 != 0;
                }
                // Signed greater than: codes above the boundary go to __restore_6.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_6;
                }
                Scheduler.Cycles += 4;
                // Reached only when the code is not above the boundary, so N equal to V here means
                // the code equals the boundary, handled at __restore_68.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_68;
                }
                Scheduler.Cycles += 8;
                {
                    // Below the boundary the code is tested against 0x8D; C is not updated because
                    // only a signed greater-than test follows.
                    global::System.UInt32 _cmp_15 = ctx.R2;
                    global::System.UInt32 _cmp_16 = 0x8Du;
                    global::System.UInt32 _cmp_17 = _cmp_15 - _cmp_16;
                    ctx.N = (global::System.Int32)(_cmp_17) < 0;
                    ctx.Z = _cmp_17 == 0;
                    ctx.V = ((_cmp_15 ^ _cmp_16) & (_cmp_15 ^ _cmp_17)) >> 31 != 0;
                }
                // Codes above 0x8D fall into __restore_5, which accepts only 0x180; codes up to
                // 0x8D take the else branch to the range and table checks.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    {
                        // R0 keeps code minus 0x84 as the table index; since the code is a
                        // halfword, N is set exactly when the code is below 0x84, and those codes
                        // leave through FUN_027E2910.
                        global::System.UInt32 _cmp_18 = ctx.R2;
                        global::System.UInt32 _cmp_19 = 0x84u;
                        global::System.UInt32 _cmp_20 = _cmp_18 - _cmp_19;
                        ctx.N = (global::System.Int32)(_cmp_20) < 0;
                        ctx.Z = _cmp_20 == 0;
                        ctx.C = _cmp_18 >= _cmp_19;
                        ctx.V = ((_cmp_18 ^ _cmp_19) & (_cmp_18 ^ _cmp_20)) >> 31 != 0;
                        ctx.R0 = _cmp_20;
                    }
                    if (ctx.N)
                    {
                        Scheduler.Cycles += 22;
                        global::System.UInt32 _tail_3 = ctx.R14;
                        Funcs.FUN_027E2910(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_3, _link_0);
                        return;
                    }
                    Scheduler.Cycles += 14;
                    // The table of halfword offsets starts at 0x027E18FC and the target is
                    // 0x027E1900 plus the loaded offset. For code 0x86 the index is 2, R0 becomes
                    // 0x027E18FC, and the halfword read is at 0x027E1900.
                    ctx.R0 = 0x027E18F8u + (ctx.R0 << 1);
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x4u);
                    global::System.UInt32 _jsw_0 = 0x027E1900u + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jsw_0, false);
                    // Indices 0 to 9 (codes 0x84 to 0x8D) reach this switch; any computed target
                    // outside these five labels raises SwitchError carrying the table base and the
                    // target.
                    switch (_jsw_0 & ~1u)
                    {
                        case 0x027E1948u: goto __restore_8;
                        case 0x027E1964u: goto __restore_12;
                        case 0x027E1BE8u: goto __restore_41;
                        case 0x027E1D4Cu: goto __restore_55;
                        case 0x027E1D64u: goto __restore_57;
                    }
                    throw LibRecomp.ARM7.Recomp.SwitchError("FUN_027E184C", 0x027E18F8u, _jsw_0);
                }
            __restore_5:;
                Scheduler.Cycles += 8;
                {
                    // Codes above 0x8D and below the boundary are accepted only if equal to 0x180,
                    // which goes to __restore_59; all others leave through FUN_027E2910.
                    global::System.UInt32 _cmp_21 = ctx.R2;
                    global::System.UInt32 _cmp_22 = 0x180u;
                    global::System.UInt32 _cmp_23 = _cmp_21 - _cmp_22;
                    ctx.N = (global::System.Int32)(_cmp_23) < 0;
                    ctx.Z = _cmp_23 == 0;
                    ctx.C = _cmp_21 >= _cmp_22;
                    ctx.V = ((_cmp_21 ^ _cmp_22) & (_cmp_21 ^ _cmp_23)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_59;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_4 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_4, _link_0);
                return;
            __restore_6:;
                Scheduler.Cycles += 12;
                // With boundary B still in R1, a code is compared against B+3: above it goes on to
                // the B+4 test, exactly B+3 leaves through static_2_027E25E8, and B+1 or B+2 are
                // checked against 0x184.
                ctx.R0 = ctx.R1 + 0x3u;
                {
                    global::System.UInt32 _cmp_24 = ctx.R2;
                    global::System.UInt32 _cmp_25 = ctx.R0;
                    global::System.UInt32 _cmp_26 = _cmp_24 - _cmp_25;
                    ctx.N = (global::System.Int32)(_cmp_26) < 0;
                    ctx.Z = _cmp_26 == 0;
                    ctx.C = _cmp_24 >= _cmp_25;
                    ctx.V = ((_cmp_24 ^ _cmp_25) & (_cmp_24 ^ _cmp_26)) >> 31 != 0;
                }
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += 22;
                        global::System.UInt32 _tail_5 = ctx.R14;
                        Funcs.static_2_027E25E8(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_5, _link_0);
                        return;
                    }
                    Scheduler.Cycles += 8;
                    {
                        global::System.UInt32 _cmp_27 = ctx.R2;
                        global::System.UInt32 _cmp_28 = 0x184u;
                        global::System.UInt32 _cmp_29 = _cmp_27 - _cmp_28;
                        ctx.N = (global::System.Int32)(_cmp_29) < 0;
                        ctx.Z = _cmp_29 == 0;
                        ctx.C = _cmp_27 >= _cmp_28;
                        ctx.V = ((_cmp_27 ^ _cmp_28) & (_cmp_27 ^ _cmp_29)) >> 31 != 0;
                    }
                    // 0x184 is handled at __restore_90; any other code between the boundary and
                    // B+3 leaves through FUN_027E2910.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto __restore_90;
                    }
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_6 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_6, _link_0);
                    return;
                }
            __restore_7:;
                Scheduler.Cycles += 12;
                // Only B+4 is accepted here and leaves through static_2_027E2830; codes above B+4
                // end through FUN_027E2910.
                ctx.R0 = ctx.R1 + 0x4u;
                {
                    global::System.UInt32 _cmp_30 = ctx.R2;
                    global::System.UInt32 _cmp_31 = ctx.R0;
                    global::System.UInt32 _cmp_32 = _cmp_30 - _cmp_31;
                    ctx.N = (global::System.Int32)(_cmp_32) < 0;
                    ctx.Z = _cmp_32 == 0;
                    ctx.C = _cmp_30 >= _cmp_31;
                    ctx.V = ((_cmp_30 ^ _cmp_31) & (_cmp_30 ^ _cmp_32)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_7 = ctx.R14;
                    Funcs.static_2_027E2830(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_7, _link_0);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_8 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_8, _link_0);
                return;
            __restore_8:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                // FUN_038050B8 is called without arguments set here, and its R0 result is used
                // directly as the address of a halfword buffer that is filled next.
                ctx.R14 = 0x027E194Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E194Cu);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E194Cu)) return;
            __restore_9:;
                Scheduler.Cycles += 44;
                // This buffer gets 0x80 and 0 in its first two halfwords; the third halfword, 0x13
                // here, is written at __restore_10, which the 0x12 and 0x11 variants also jump to.
                ctx.R1 = 0x00000080u;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                ctx.R1 = 0x13u;
            __restore_10:;
                Scheduler.Cycles += 18;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E195Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E195Cu);
                // Shared step for the three short buffers: R1 holds the variant's third halfword
                // and R0 still points at the buffer.
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R1));
            __restore_11:;
                Scheduler.Cycles += 4;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1960u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1960u);
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_9 = ctx.R14;
                // Every path into __restore_11 arrives with R0 pointing at the buffer it just
                // filled, and the method leaves through FUN_027E290C instead of FUN_027E2910.
                Funcs.FUN_027E290C(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_9, _link_0);
                return;
            __restore_12:;
                Scheduler.Cycles += 8;
                {
                    // Jump-table target: state halfword values 7 and 9 lead to the slot search at
                    // __restore_13; every other value goes to __restore_28.
                    global::System.UInt32 _cmp_33 = ctx.R3;
                    global::System.UInt32 _cmp_34 = 0x7u;
                    global::System.UInt32 _cmp_35 = _cmp_33 - _cmp_34;
                    ctx.N = (global::System.Int32)(_cmp_35) < 0;
                    ctx.Z = _cmp_35 == 0;
                    ctx.C = _cmp_33 >= _cmp_34;
                    ctx.V = ((_cmp_33 ^ _cmp_34) & (_cmp_33 ^ _cmp_35)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    {
                        global::System.UInt32 _cmp_36 = ctx.R3;
                        global::System.UInt32 _cmp_37 = 0x9u;
                        global::System.UInt32 _cmp_38 = _cmp_36 - _cmp_37;
                        ctx.N = (global::System.Int32)(_cmp_38) < 0;
                        ctx.Z = _cmp_38 == 0;
                        ctx.C = _cmp_36 >= _cmp_37;
                        ctx.V = ((_cmp_36 ^ _cmp_37) & (_cmp_36 ^ _cmp_38)) >> 31 != 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto __restore_28;
                    }
                }
            __restore_13:;
                Scheduler.Cycles += 16;
                // The arguments are R9+0x10, the six-byte frame area at SP+0x38 and 6; the search
                // below compares those six bytes with each table entry.
                ctx.R0 = ctx.R9 + 0x10u;
                ctx.R1 = ctx.R13 + 0x38u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1984u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1984u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1984u)) return;
            __restore_14:;
                Scheduler.Cycles += 16;
                // R7 (the matched slot, 0 for none) and R6 (the index) start at zero, and R10 =
                // R8+0x100 so that R10+0x82 addresses the mask halfword at R8+0x182; entry goes
                // straight to the loop test at __restore_21.
                ctx.R7 = 0x0u;
                ctx.R6 = ctx.R7;
                ctx.R10 = ctx.R8 + 0x100u;
                Scheduler.Cycles += 22;
                goto __restore_21;
            __restore_15:;
                Scheduler.Cycles += 4;
                // Loop body start; it is a branch target, so it carries its own NoteBlock and
                // event check.
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1994u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1994u);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1998u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1998u);
                // The value returned in R0 is parked at SP+0x10, and both the match and the
                // no-match path pass it back to FUN_037FE598, so each iteration pairs the two
                // calls.
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1998u)) return;
            __restore_16:;
                Scheduler.Cycles += 38;
                Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
                // Slot number is index plus one, so the mask bit tested is 1 shifted left by R6+1.
                // For R6 = 2 the test is against 0x8; a clear bit skips straight to the no-match
                // path.
                ctx.R0 = Loads.Halfword(ctx.R10 + 0x82u);
                ctx.R1 = ctx.R6 + 0x1u;
                {
                    global::System.UInt32 _logic_0 = ctx.R0 & Shifter.LSL(ctx.R4, ctx.R1 & 0xFFu);
                    ctx.N = (global::System.Int32)(_logic_0) < 0;
                    ctx.Z = _logic_0 == 0;
                }
                // The shifter carry is kept in C as the ARM flag update would; no later step in
                // this loop reads it.
                ctx.C = Shifter.LSLCarry(ctx.R4, ctx.R1 & 0xFFu, ctx.C);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_19;
                }
                Scheduler.Cycles += 92;
                ctx.R0 = 0x6u;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                // Table entries are six bytes apart starting at R8+0x128; R2 keeps the byte offset
                // R6*6 because it is reused for the clear below. For R6 = 2 the entry starts at
                // R8+0x134.
                global::System.UInt32 _mul_0 = ctx.R6 * ctx.R0;
                ctx.R2 = _mul_0;
                ctx.R0 = ctx.R8 + ctx.R2;
                ctx.R11 = Memory.Read8(ctx.R13 + 0x38u);
                ctx.R3 = Memory.Read8(ctx.R0 + 0x128u);
                {
                    global::System.UInt32 _cmp_39 = ctx.R11;
                    global::System.UInt32 _cmp_40 = ctx.R3;
                    global::System.UInt32 _cmp_41 = _cmp_39 - _cmp_40;
                    ctx.N = (global::System.Int32)(_cmp_41) < 0;
                    ctx.Z = _cmp_41 == 0;
                    ctx.C = _cmp_39 >= _cmp_40;
                    ctx.V = ((_cmp_39 ^ _cmp_40) & (_cmp_39 ^ _cmp_41)) >> 31 != 0;
                }
                // The six-byte comparison is a chain of guarded steps: each pair of byte loads and
                // its compare happens only while Z is still set, so the first differing byte
                // leaves Z clear and skips the rest.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R11 = Memory.Read8(ctx.R13 + 0x39u);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Memory.Read8(ctx.R0 + 0x129u);
                }
                if (ctx.Z)
                {
                    global::System.UInt32 _cmp_42 = ctx.R11;
                    global::System.UInt32 _cmp_43 = ctx.R3;
                    global::System.UInt32 _cmp_44 = _cmp_42 - _cmp_43;
                    ctx.N = (global::System.Int32)(_cmp_44) < 0;
                    ctx.Z = _cmp_44 == 0;
                    ctx.C = _cmp_42 >= _cmp_43;
                    ctx.V = ((_cmp_42 ^ _cmp_43) & (_cmp_42 ^ _cmp_44)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R11 = Memory.Read8(ctx.R13 + 0x3Au);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Memory.Read8(ctx.R0 + 0x12Au);
                }
                if (ctx.Z)
                {
                    global::System.UInt32 _cmp_45 = ctx.R11;
                    global::System.UInt32 _cmp_46 = ctx.R3;
                    global::System.UInt32 _cmp_47 = _cmp_45 - _cmp_46;
                    ctx.N = (global::System.Int32)(_cmp_47) < 0;
                    ctx.Z = _cmp_47 == 0;
                    ctx.C = _cmp_45 >= _cmp_46;
                    ctx.V = ((_cmp_45 ^ _cmp_46) & (_cmp_45 ^ _cmp_47)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R11 = Memory.Read8(ctx.R13 + 0x3Bu);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Memory.Read8(ctx.R0 + 0x12Bu);
                }
                if (ctx.Z)
                {
                    global::System.UInt32 _cmp_48 = ctx.R11;
                    global::System.UInt32 _cmp_49 = ctx.R3;
                    global::System.UInt32 _cmp_50 = _cmp_48 - _cmp_49;
                    ctx.N = (global::System.Int32)(_cmp_50) < 0;
                    ctx.Z = _cmp_50 == 0;
                    ctx.C = _cmp_48 >= _cmp_49;
                    ctx.V = ((_cmp_48 ^ _cmp_49) & (_cmp_48 ^ _cmp_50)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R11 = Memory.Read8(ctx.R13 + 0x3Cu);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Memory.Read8(ctx.R0 + 0x12Cu);
                }
                if (ctx.Z)
                {
                    global::System.UInt32 _cmp_51 = ctx.R11;
                    global::System.UInt32 _cmp_52 = ctx.R3;
                    global::System.UInt32 _cmp_53 = _cmp_51 - _cmp_52;
                    ctx.N = (global::System.Int32)(_cmp_53) < 0;
                    ctx.Z = _cmp_53 == 0;
                    ctx.C = _cmp_51 >= _cmp_52;
                    ctx.V = ((_cmp_51 ^ _cmp_52) & (_cmp_51 ^ _cmp_53)) >> 31 != 0;
                }
                // The last step swaps roles: R0 receives the table byte at +0x12D and R3 the frame
                // byte at SP+0x3D, so the final compare is frame byte against table byte; only Z
                // is used.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Memory.Read8(ctx.R0 + 0x12Du);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Memory.Read8(ctx.R13 + 0x3Du);
                }
                if (ctx.Z)
                {
                    global::System.UInt32 _cmp_54 = ctx.R3;
                    global::System.UInt32 _cmp_55 = ctx.R0;
                    global::System.UInt32 _cmp_56 = _cmp_54 - _cmp_55;
                    ctx.N = (global::System.Int32)(_cmp_56) < 0;
                    ctx.Z = _cmp_56 == 0;
                    ctx.C = _cmp_54 >= _cmp_55;
                    ctx.V = ((_cmp_54 ^ _cmp_55) & (_cmp_54 ^ _cmp_56)) >> 31 != 0;
                }
                // Any difference goes to the no-match path, which releases the SP+0x10 value and
                // moves to the next index.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_19;
                }
                Scheduler.Cycles += 138;
                // On a match R7 becomes the 16-bit slot number (R1 = R6+1) and R0 the inverted
                // slot bit. For R6 = 2, R7 is 3 and the halfword mask is 0xFFF7.
                ctx.R0 = ctx.R1 << 16;
                ctx.R3 = ctx.R8 + 0x100u;
                ctx.R7 = ctx.R0 >> 16;
                ctx.R0 = ~Shifter.LSL(ctx.R4, ctx.R7 & 0xFFu);
                ctx.R6 = Loads.Halfword(ctx.R3 + 0x82u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R6 = ctx.R6 & (ctx.R0 >> 16);
                // The slot bit is cleared in both mask halfwords, R8+0x182 and R8+0x86, so neither
                // keeps the slot marked.
                Memory.Write16(ctx.R3 + 0x82u, (ushort)(ctx.R6));
                ctx.R6 = Loads.Halfword(ctx.R8 + 0x86u);
                ctx.R1 = 0x0u;
                ctx.R0 = ctx.R6 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R8 + 0x86u, (ushort)(ctx.R0));
                // Each slot owns an 8-byte pair at R8+0x738+slot*8; both words are zeroed. For
                // slot 3 these are R8+0x750 and R8+0x754.
                ctx.R3 = ctx.R8 + (ctx.R7 << 3);
                Memory.Write32(ctx.R3 + 0x738u, ctx.R1);
                // FUN_037FE878 is called with the matched entry address (R8+0x128+R6*6), R1 = 0
                // and length 6.
                ctx.R0 = ctx.R8 + 0x128u;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R2 = 0x6u;
                Memory.Write32(ctx.R3 + 0x73Cu, ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1A50u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1A50u);
                Funcs.FUN_037FE878(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1A50u)) return;
            __restore_17:;
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1A58u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1A58u);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1A58u)) return;
            __restore_18:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // After releasing the SP+0x10 value the loop is left early with R7 holding the
                // matched slot.
                goto __restore_22;
            __restore_19:;
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1A64u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1A64u);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1A64u)) return;
            __restore_20:;
                Scheduler.Cycles += 4;
                // No match for this index: after the release the index advances and the loop test
                // runs again.
                ctx.R6 = ctx.R6 + 0x1u;
            __restore_21:;
                Scheduler.Cycles += 8;
                {
                    // The loop runs while R6 is below 15 (signed less than), so indices 0 to 14
                    // are examined, covering slots 1 to 15 and entries up to R8+0x17C.
                    global::System.UInt32 _cmp_57 = ctx.R6;
                    global::System.UInt32 _cmp_58 = 0xFu;
                    global::System.UInt32 _cmp_59 = _cmp_57 - _cmp_58;
                    ctx.N = (global::System.Int32)(_cmp_59) < 0;
                    ctx.Z = _cmp_59 == 0;
                    ctx.C = _cmp_57 >= _cmp_58;
                    ctx.V = ((_cmp_57 ^ _cmp_58) & (_cmp_57 ^ _cmp_59)) >> 31 != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_15;
                }
            __restore_22:;
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_60 = ctx.R7;
                    global::System.UInt32 _cmp_61 = 0x0u;
                    global::System.UInt32 _cmp_62 = _cmp_60 - _cmp_61;
                    ctx.N = (global::System.Int32)(_cmp_62) < 0;
                    ctx.Z = _cmp_62 == 0;
                    ctx.C = _cmp_60 >= _cmp_61;
                    ctx.V = ((_cmp_60 ^ _cmp_61) & (_cmp_60 ^ _cmp_62)) >> 31 != 0;
                }
                // R7 still zero means no entry matched, and the method leaves through
                // FUN_027E2910.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_10 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_10, _link_0);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1A7Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1A7Cu);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1A7Cu)) return;
            __restore_23:;
                Scheduler.Cycles += 124;
                // A fresh buffer from FUN_038050B8 is kept in R6 and filled: 8 and 0 in the first
                // two halfwords, 9 at +8, the record's halfword from R9+0x16 at +18 and the slot
                // number at +16.
                ctx.R6 = ctx.R0;
                ctx.R0 = 0x8u;
                Memory.Write16(ctx.R6, (ushort)(ctx.R0));
                Memory.Write16(ctx.R6 + 2u, (ushort)(ctx.R5));
                ctx.R0 = 0x9u;
                Memory.Write16(ctx.R6 + 8u, (ushort)(ctx.R0));
                ctx.R1 = Loads.Halfword(ctx.R9 + 0x16u);
                ctx.R0 = ctx.R9 + 0x10u;
                Memory.Write16(ctx.R6 + 18u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R6 + 16u, (ushort)(ctx.R7));
                // Six bytes are passed from R9+0x10 to the buffer at offset 10, using the same
                // argument order as the earlier FUN_037FE90C calls.
                ctx.R1 = ctx.R6 + 10u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1AB0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1AB0u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1AB0u)) return;
            __restore_24:;
                Scheduler.Cycles += 56;
                // The halfwords at R8+0x30 and R8+0x32 are placed at buffer offsets 44 and 46,
                // then the buffer address in R0 is passed to FUN_0380506C.
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x30u);
                ctx.R0 = ctx.R6;
                Memory.Write16(ctx.R6 + 44u, (ushort)(ctx.R1));
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x32u);
                Memory.Write16(ctx.R6 + 46u, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1AC8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1AC8u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1AC8u)) return;
            __restore_25:;
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R8 + 0xCu);
                {
                    global::System.UInt32 _cmp_63 = ctx.R0;
                    global::System.UInt32 _cmp_64 = 0x1u;
                    global::System.UInt32 _cmp_65 = _cmp_63 - _cmp_64;
                    ctx.N = (global::System.Int32)(_cmp_65) < 0;
                    ctx.Z = _cmp_65 == 0;
                    ctx.C = _cmp_63 >= _cmp_64;
                    ctx.V = ((_cmp_63 ^ _cmp_64) & (_cmp_63 ^ _cmp_65)) >> 31 != 0;
                }
                // Only when the word at R8+0xC equals 1 does FUN_027E840C run; any other value
                // ends through FUN_027E2910.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_11 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_11, _link_0);
                    return;
                }
                Scheduler.Cycles += 14;
                // R0 becomes the slot's bit limited to 16 bits; for slot 3 it is 0x8, the same bit
                // that was cleared in the masks.
                ctx.R0 = Shifter.LSL(ctx.R4, ctx.R7 & 0xFFu);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
            __restore_26:;
                Scheduler.Cycles += 4;
                // Shared call site: the search path arrives with the slot bit in R0, the reset
                // path from __restore_40 arrives with R0 = 1.
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1AE0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1AE0u);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1AE4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1AE4u);
                Funcs.FUN_027E840C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1AE4u)) return;
            __restore_27:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_12 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_12, _link_0);
                return;
            __restore_28:;
                Scheduler.Cycles += 8;
                // R7 is reset to 0 and becomes 1 only if the word at R8+0xC is 1 below;
                // __restore_40 uses it to decide whether FUN_027E840C runs.
                ctx.R7 = ctx.R5;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1AF0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1AF0u);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1AF0u)) return;
            __restore_29:;
                Scheduler.Cycles += 22;
                ctx.R1 = ctx.R8 + 0x100u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 0x82u);
                // The value returned by FUN_037FE584 is kept in R6 and released at the end of this
                // path; R0 still holds it for the release just below.
                ctx.R6 = ctx.R0;
                {
                    global::System.UInt32 _cmp_66 = ctx.R1;
                    global::System.UInt32 _cmp_67 = 0x0u;
                    global::System.UInt32 _cmp_68 = _cmp_66 - _cmp_67;
                    ctx.N = (global::System.Int32)(_cmp_68) < 0;
                    ctx.Z = _cmp_68 == 0;
                    ctx.C = _cmp_66 >= _cmp_67;
                    ctx.V = ((_cmp_66 ^ _cmp_67) & (_cmp_66 ^ _cmp_68)) >> 31 != 0;
                }
                // A nonzero mask at R8+0x182 means some slot is still set and the reset sequence
                // runs; an empty mask releases the value and exits.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_31;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1B08u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B08u);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B08u)) return;
            __restore_30:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_13 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_13, _link_0);
                return;
            __restore_31:;
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R8 + 0xCu);
                {
                    global::System.UInt32 _cmp_69 = ctx.R0;
                    global::System.UInt32 _cmp_70 = 0x1u;
                    global::System.UInt32 _cmp_71 = _cmp_69 - _cmp_70;
                    ctx.N = (global::System.Int32)(_cmp_71) < 0;
                    ctx.Z = _cmp_71 == 0;
                    ctx.C = _cmp_69 >= _cmp_70;
                    ctx.V = ((_cmp_69 ^ _cmp_70) & (_cmp_69 ^ _cmp_71)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_34;
                }
                Scheduler.Cycles += 26;
                // When the word at R8+0xC is 1 it is cleared and R7 records that, then
                // FUN_027E6790, FUN_027E80C4 with R0 = R1 = 0, and FUN_027E1618 run in that order.
                Memory.Write32(ctx.R8 + 0xCu, ctx.R5);
                ctx.R7 = 0x1u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1B24u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B24u);
                Funcs.FUN_027E6790(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B24u)) return;
            __restore_32:;
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1B30u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B30u);
                Funcs.FUN_027E80C4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B30u)) return;
            __restore_33:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1B34u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B34u);
                Funcs.FUN_027E1618(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B34u)) return;
            __restore_34:;
                Scheduler.Cycles += 146;
                // R0 = R8+0x100 lets the 0x82 and 0x96 offsets reach R8+0x182 and R8+0x196; both
                // mask halfwords and several words of the state block are set to zero.
                ctx.R0 = ctx.R8 + 0x100u;
                Memory.Write16(ctx.R0 + 0x82u, (ushort)(ctx.R5));
                Memory.Write16(ctx.R8 + 0x86u, (ushort)(ctx.R5));
                Memory.Write32(ctx.R8 + 0x14u, ctx.R5);
                Memory.Write32(ctx.R8 + 0x10u, ctx.R5);
                Memory.Write32(ctx.R8 + 28u, ctx.R5);
                Memory.Write32(ctx.R8 + 0x198u, ctx.R5);
                Memory.Write16(ctx.R0 + 0x96u, (ushort)(ctx.R5));
                // FUN_037FE878 is called with R8+0x19C, R1 = 0 and length 0x50, mirroring the call
                // that cleared a single six-byte entry.
                ctx.R0 = ctx.R8 + 0x19Cu;
                ctx.R1 = ctx.R5;
                ctx.R2 = 0x50u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1B64u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B64u);
                Funcs.FUN_037FE878(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B64u)) return;
            __restore_35:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1B68u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B68u);
                Funcs.FUN_027E1730(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B68u)) return;
            __restore_36:;
                Scheduler.Cycles += 48;
                // After FUN_027E1730 returns, the halfword at R8+0xC2 is cleared and the state
                // halfword at R8 is set to 3, then the value saved in R6 is released.
                Memory.Write16(ctx.R8 + 0xC2u, (ushort)(ctx.R5));
                ctx.R1 = 0x3u;
                ctx.R0 = ctx.R6;
                Memory.Write16(ctx.R8, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1B7Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B7Cu);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B7Cu)) return;
            __restore_37:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1B80u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1B80u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1B80u)) return;
            __restore_38:;
                Scheduler.Cycles += 138;
                // The new buffer gets 0xC and 0 first, 9 at +8, the record halfword from R9+0x16
                // at +12 and the state block's halfword at R8+0x188 at +10.
                ctx.R6 = ctx.R0;
                ctx.R0 = 0xCu;
                Memory.Write16(ctx.R6, (ushort)(ctx.R0));
                Memory.Write16(ctx.R6 + 2u, (ushort)(ctx.R5));
                ctx.R0 = 0x9u;
                Memory.Write16(ctx.R6 + 8u, (ushort)(ctx.R0));
                ctx.R1 = Loads.Halfword(ctx.R9 + 0x16u);
                ctx.R0 = ctx.R8 + 0x100u;
                Memory.Write16(ctx.R6 + 12u, (ushort)(ctx.R1));
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x88u);
                // R0 ends as R8+0x18A, so six bytes from there are passed to the buffer at offset
                // 0x10.
                ctx.R0 = ctx.R8 + 0x8Au;
                Memory.Write16(ctx.R6 + 10u, (ushort)(ctx.R1));
                ctx.R0 = ctx.R0 + 0x100u;
                ctx.R1 = ctx.R6 + 0x10u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1BC0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1BC0u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1BC0u)) return;
            __restore_39:;
                Scheduler.Cycles += 56;
                // As in the slot path, R8+0x30 and R8+0x32 go to the buffer, here at offsets 22
                // and 24, before FUN_0380506C receives it.
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x30u);
                ctx.R0 = ctx.R6;
                Memory.Write16(ctx.R6 + 22u, (ushort)(ctx.R1));
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x32u);
                Memory.Write16(ctx.R6 + 24u, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1BD8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1BD8u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1BD8u)) return;
            __restore_40:;
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_72 = ctx.R7;
                    global::System.UInt32 _cmp_73 = 0x0u;
                    global::System.UInt32 _cmp_74 = _cmp_72 - _cmp_73;
                    ctx.N = (global::System.Int32)(_cmp_74) < 0;
                    ctx.Z = _cmp_74 == 0;
                    ctx.C = _cmp_72 >= _cmp_73;
                    ctx.V = ((_cmp_72 ^ _cmp_73) & (_cmp_72 ^ _cmp_74)) >> 31 != 0;
                }
                // R7 zero means the word at R8+0xC was not 1, so the method exits; otherwise R0 =
                // 1 and the shared FUN_027E840C call runs.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_14 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_14, _link_0);
                    return;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = 0x1u;
                Scheduler.Cycles += 22;
                goto __restore_26;
            __restore_41:;
                Scheduler.Cycles += 14;
                // Jump-table target: the slot number in R9+0x16 must be 1 to 15; zero fails the
                // equality test and 16 or more fails the unsigned lower test.
                ctx.R6 = Loads.Halfword(ctx.R9 + 0x16u);
                {
                    global::System.UInt32 _cmp_75 = ctx.R6;
                    global::System.UInt32 _cmp_76 = 0x0u;
                    global::System.UInt32 _cmp_77 = _cmp_75 - _cmp_76;
                    ctx.N = (global::System.Int32)(_cmp_77) < 0;
                    ctx.Z = _cmp_77 == 0;
                    ctx.C = _cmp_75 >= _cmp_76;
                    ctx.V = ((_cmp_75 ^ _cmp_76) & (_cmp_75 ^ _cmp_77)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_15 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_15, _link_0);
                    return;
                }
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_78 = ctx.R6;
                    global::System.UInt32 _cmp_79 = 0x10u;
                    global::System.UInt32 _cmp_80 = _cmp_78 - _cmp_79;
                    ctx.N = (global::System.Int32)(_cmp_80) < 0;
                    ctx.Z = _cmp_80 == 0;
                    ctx.C = _cmp_78 >= _cmp_79;
                    ctx.V = ((_cmp_78 ^ _cmp_79) & (_cmp_78 ^ _cmp_80)) >> 31 != 0;
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_16 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_16, _link_0);
                    return;
                }
                Scheduler.Cycles += 14;
                // A nonzero halfword at R8+0xF6 sends the slot to the assignment path at
                // __restore_46; zero takes the FUN_027E16C8 path.
                ctx.R0 = Loads.Halfword(ctx.R8 + 0xF6u);
                {
                    global::System.UInt32 _cmp_81 = ctx.R0;
                    global::System.UInt32 _cmp_82 = 0x0u;
                    global::System.UInt32 _cmp_83 = _cmp_81 - _cmp_82;
                    ctx.N = (global::System.Int32)(_cmp_83) < 0;
                    ctx.Z = _cmp_83 == 0;
                    ctx.C = _cmp_81 >= _cmp_82;
                    ctx.V = ((_cmp_81 ^ _cmp_82) & (_cmp_81 ^ _cmp_83)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_46;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1C0Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1C0Cu);
                Funcs.FUN_027E16C8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1C0Cu)) return;
            __restore_42:;
                Scheduler.Cycles += 12;
                global::System.UInt32 _ident_0 = ctx.R0;
                ctx.N = (global::System.Int32)(_ident_0) < 0;
                ctx.Z = _ident_0 == 0;
                // The returned R0 becomes R6; when it is zero R0 is also set to zero and control
                // reaches __restore_44, which builds the short buffer.
                ctx.R6 = _ident_0;
                if (ctx.Z)
                {
                    ctx.R0 = 0x0u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_44;
                }
                Scheduler.Cycles += 38;
                // A nonzero result is used as an address: the word 0x22 goes to its first word and
                // six bytes from R9+0x10 are passed to offset 4.
                ctx.R0 = 0x22u;
                Memory.Write32(ctx.R6, ctx.R0);
                ctx.R0 = ctx.R9 + 0x10u;
                ctx.R1 = ctx.R6 + 0x4u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1C30u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1C30u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1C30u)) return;
            __restore_43:;
                Scheduler.Cycles += 18;
                ctx.R1 = ctx.R6;
                // FUN_037FCCA0 receives the word at 0x027E27FC, the filled address in R1 and 0 in
                // R2; its R0 result is tested next.
                ctx.R0 = Loads.Word(0x027E27FCu);
                ctx.R2 = 0x0u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1C40u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1C40u);
                Funcs.FUN_037FCCA0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1C40u)) return;
            __restore_44:;
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_84 = ctx.R0;
                    global::System.UInt32 _cmp_85 = 0x0u;
                    global::System.UInt32 _cmp_86 = _cmp_84 - _cmp_85;
                    ctx.N = (global::System.Int32)(_cmp_86) < 0;
                    ctx.Z = _cmp_86 == 0;
                    ctx.C = _cmp_84 >= _cmp_85;
                    ctx.V = ((_cmp_84 ^ _cmp_85) & (_cmp_84 ^ _cmp_86)) >> 31 != 0;
                }
                // A nonzero R0 ends the method; zero, either from FUN_027E16C8 or from
                // FUN_037FCCA0, leads to the four-halfword buffer below.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_17 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_17, _link_0);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1C4Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1C4Cu);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1C4Cu)) return;
            __restore_45:;
                Scheduler.Cycles += 92;
                // The buffer gets 0x80, 8, 0x16 and 0x22 in its first four halfwords, then the
                // method ends through the __restore_11 exit with R0 on the buffer.
                ctx.R1 = 0x00000080u;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R1 = 0x8u;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                ctx.R1 = 0x16u;
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R1));
                ctx.R1 = 0x22u;
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R1));
                Scheduler.Cycles += 22;
                goto __restore_11;
            __restore_46:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1C74u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1C74u);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1C74u)) return;
            __restore_47:;
                Scheduler.Cycles += 88;
                ctx.R1 = ctx.R8 + 0x100u;
                // R7 keeps the value returned by FUN_037FE584 until it is released after the slot
                // table update.
                ctx.R7 = ctx.R0;
                // The slot bit is set in R8+0x182 and cleared in R8+0x86, the reverse of the
                // search path. For slot 3 the bit is 0x8 and the second mask is ANDed with 0xFFF7.
                ctx.R0 = Shifter.LSL(ctx.R4, ctx.R6 & 0xFFu);
                ctx.R3 = Loads.Halfword(ctx.R1 + 0x82u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R3 | (ctx.R0 >> 16);
                Memory.Write16(ctx.R1 + 0x82u, (ushort)(ctx.R0));
                ctx.R2 = ~Shifter.LSL(ctx.R4, ctx.R6 & 0xFFu);
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x86u);
                ctx.R0 = ctx.R2 << 16;
                ctx.R0 = ctx.R1 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R8 + 0x86u, (ushort)(ctx.R0));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1CA8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1CA8u);
                Funcs.FUN_037FDADC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1CA8u)) return;
            __restore_48:;
                Scheduler.Cycles += 76;
                // The R0:R1 pair returned by FUN_037FDADC is stored into the slot's 8-byte pair at
                // R8+0x738+slot*8, with bit 0 of the low word forced on so the stored low word is
                // never zero.
                ctx.R2 = ctx.R0 | ctx.R4;
                ctx.R0 = ctx.R8 + (ctx.R6 << 3);
                Memory.Write32(ctx.R0 + 0x738u, ctx.R2);
                ctx.R1 = ctx.R1 | ctx.R5;
                Memory.Write32(ctx.R0 + 0x73Cu, ctx.R1);
                ctx.R3 = ctx.R8 + 0x128u;
                // Multiply-accumulate gives R8+0x128+(slot-1)*6, the entry the search compares for
                // that slot. For slot 3 it is R8+0x134, matching index 2 in the scan.
                ctx.R2 = ctx.R6 - 0x1u;
                ctx.R1 = 0x6u;
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                global::System.UInt32 _mac_0 = ctx.R2 * ctx.R1 + ctx.R3;
                ctx.R1 = _mac_0;
                ctx.R0 = ctx.R9 + 0x10u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1CD8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1CD8u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1CD8u)) return;
            __restore_49:;
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R7;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1CE0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1CE0u);
                // Releases the value held in R7 since __restore_47, mirroring the pairing used in
                // the search loop.
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1CE0u)) return;
            __restore_50:;
                Scheduler.Cycles += 20;
                // FUN_037FE7CC receives 1, a 16-byte area at R8+0x1F8+slot*16 and length 0x10. For
                // slot 3 the area starts at R8+0x228.
                ctx.R1 = ctx.R8 + 0x1F8u;
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R1 + (ctx.R6 << 4);
                ctx.R2 = 0x10u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1CF4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1CF4u);
                Funcs.FUN_037FE7CC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1CF4u)) return;
            __restore_51:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1CF8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1CF8u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1CF8u)) return;
            __restore_52:;
                Scheduler.Cycles += 82;
                // The buffer kept in R7 gets 8, 0 and 7 at +8, six bytes from R9+0x10 at +0xA, the
                // slot number at +0x10, and 0x18 bytes from R9+0x22 via FUN_037FE7E4 at +0x14.
                ctx.R7 = ctx.R0;
                ctx.R0 = 0x8u;
                Memory.Write16(ctx.R7, (ushort)(ctx.R0));
                Memory.Write16(ctx.R7 + 2u, (ushort)(ctx.R5));
                ctx.R0 = 0x7u;
                Memory.Write16(ctx.R7 + 8u, (ushort)(ctx.R0));
                ctx.R2 = 0x6u;
                ctx.R0 = ctx.R9 + 0x10u;
                ctx.R1 = ctx.R7 + 0xAu;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1D20u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1D20u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1D20u)) return;
            __restore_53:;
                Scheduler.Cycles += 34;
                Memory.Write16(ctx.R7 + 0x10u, (ushort)(ctx.R6));
                ctx.R0 = ctx.R9 + 0x22u;
                ctx.R1 = ctx.R7 + 0x14u;
                ctx.R2 = 0x18u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1D34u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1D34u);
                Funcs.FUN_037FE7E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1D34u)) return;
            __restore_54:;
                Scheduler.Cycles += 56;
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x30u);
                // R0 is set back to the buffer before the R8+0x30 and R8+0x32 halfwords are
                // stored, because the __restore_11 exit expects R0 on the buffer.
                ctx.R0 = ctx.R7;
                Memory.Write16(ctx.R7 + 44u, (ushort)(ctx.R1));
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x32u);
                Memory.Write16(ctx.R7 + 46u, (ushort)(ctx.R1));
                Scheduler.Cycles += 22;
                goto __restore_11;
            __restore_55:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1D50u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1D50u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1D50u)) return;
            __restore_56:;
                Scheduler.Cycles += 48;
                ctx.R1 = 0x00000080u;
                // Jump-table target building the 0x80, 0, 0x12 buffer through the shared
                // __restore_10 step.
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                ctx.R1 = 0x12u;
                Scheduler.Cycles += 22;
                goto __restore_10;
            __restore_57:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1D68u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1D68u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1D68u)) return;
            __restore_58:;
                Scheduler.Cycles += 48;
                ctx.R1 = 0x00000080u;
                // Jump-table target building the 0x80, 0, 0x11 buffer through the shared
                // __restore_10 step.
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                ctx.R1 = 0x11u;
                Scheduler.Cycles += 22;
                goto __restore_10;
            __restore_59:;
                Scheduler.Cycles += 14;
                // Code 0x180: nothing happens unless the word at R8+0x10 is nonzero.
                ctx.R0 = Loads.Word(ctx.R8 + 0x10u);
                {
                    global::System.UInt32 _cmp_87 = ctx.R0;
                    global::System.UInt32 _cmp_88 = 0x0u;
                    global::System.UInt32 _cmp_89 = _cmp_87 - _cmp_88;
                    ctx.N = (global::System.Int32)(_cmp_89) < 0;
                    ctx.Z = _cmp_89 == 0;
                    ctx.C = _cmp_87 >= _cmp_88;
                    ctx.V = ((_cmp_87 ^ _cmp_88) & (_cmp_87 ^ _cmp_89)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_18 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_18, _link_0);
                    return;
                }
                Scheduler.Cycles += 10;
                // The byte at R9+0x1F is passed to FUN_027E2980, then FUN_027E14F8 and
                // FUN_027E1574 run, and the last R0 is stored at R8+0xBC.
                ctx.R0 = Memory.Read8(ctx.R9 + 0x1Fu);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1EC0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1EC0u);
                Funcs.FUN_027E2980(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1EC0u)) return;
            __restore_60:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1EC4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1EC4u);
                Funcs.FUN_027E14F8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1EC4u)) return;
            __restore_61:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1EC8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1EC8u);
                Funcs.FUN_027E1574(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1EC8u)) return;
            __restore_62:;
                Scheduler.Cycles += 26;
                Memory.Write16(ctx.R8 + 0xBCu, (ushort)(ctx.R0));
                ctx.R0 = ctx.R9 + 0x2Eu;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1ED4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1ED4u);
                // FUN_027E1290 receives R9+0x2E; a result of exactly 1 ends the method.
                Funcs.FUN_027E1290(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1ED4u)) return;
            __restore_63:;
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_90 = ctx.R0;
                    global::System.UInt32 _cmp_91 = 0x1u;
                    global::System.UInt32 _cmp_92 = _cmp_90 - _cmp_91;
                    ctx.N = (global::System.Int32)(_cmp_92) < 0;
                    ctx.Z = _cmp_92 == 0;
                    ctx.C = _cmp_90 >= _cmp_91;
                    ctx.V = ((_cmp_90 ^ _cmp_91) & (_cmp_90 ^ _cmp_92)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_19 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_19, _link_0);
                    return;
                }
                Scheduler.Cycles += 20;
                // The record length at R9+0x16 is compared unsigned with the word at 0x027E2808;
                // only a larger length exits, so a length equal to the limit is accepted.
                ctx.R1 = Loads.Halfword(ctx.R9 + 0x16u);
                ctx.R0 = Loads.Word(0x027E2808u);
                {
                    global::System.UInt32 _cmp_93 = ctx.R1;
                    global::System.UInt32 _cmp_94 = ctx.R0;
                    global::System.UInt32 _cmp_95 = _cmp_93 - _cmp_94;
                    ctx.N = (global::System.Int32)(_cmp_95) < 0;
                    ctx.Z = _cmp_95 == 0;
                    ctx.C = _cmp_93 >= _cmp_94;
                    ctx.V = ((_cmp_93 ^ _cmp_94) & (_cmp_93 ^ _cmp_95)) >> 31 != 0;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_20 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_20, _link_0);
                    return;
                }
                Scheduler.Cycles += 70;
                // The halfword at R8+0xAE is flipped with XOR 1 and selects one of two words at
                // R8+0xB0 or R8+0xB4. Starting from 0 it becomes 1 and the word at R8+0xB4 is
                // used; the next pass uses R8+0xB0.
                ctx.R1 = Loads.Halfword(ctx.R8 + 0xAEu);
                ctx.R0 = ctx.R9 + 0x10u;
                ctx.R1 = ctx.R1 ^ 0x1u;
                Memory.Write16(ctx.R8 + 0xAEu, (ushort)(ctx.R1));
                ctx.R2 = Loads.Halfword(ctx.R8 + 0xAEu);
                ctx.R1 = Loads.Halfword(ctx.R9 + 0x16u);
                ctx.R2 = ctx.R8 + (ctx.R2 << 2);
                ctx.R6 = Loads.Word(ctx.R2 + 0xB0u);
                // The byte count is the length plus 0x2D with bit 0 cleared: a length of 0x10
                // gives 0x3C, a length of 0x11 gives 0x3E.
                ctx.R1 = ctx.R1 + 0x2Du;
                ctx.R2 = ctx.R1 & 0xFFFFFFFEu;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1F1Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1F1Cu);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1F1Cu)) return;
            __restore_64:;
                Scheduler.Cycles += 16;
                // Two more six-byte copies go from R9+0x28 and R9+0x2E to offsets 0x18 and 0x1E of
                // the selected area.
                ctx.R0 = ctx.R9 + 0x28u;
                ctx.R1 = ctx.R6 + 0x18u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1F2Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1F2Cu);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1F2Cu)) return;
            __restore_65:;
                Scheduler.Cycles += 16;
                ctx.R2 = 0x6u;
                ctx.R0 = ctx.R9 + 0x2Eu;
                ctx.R1 = ctx.R6 + 0x1Eu;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1F3Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1F3Cu);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1F3Cu)) return;
            __restore_66:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1F40u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1F40u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1F40u)) return;
            __restore_67:;
                // The buffer gets 0x11, 0, 0xF, then the selected area address as a word at +8,
                // and the method ends through __restore_11.
                Scheduler.Cycles += 84;
                ctx.R1 = 0x11u;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                ctx.R1 = 0xFu;
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R1));
                Memory.Write32(ctx.R0 + 8u, ctx.R6);
                Scheduler.Cycles += 22;
                goto __restore_11;
            __restore_68:;
                Scheduler.Cycles += 10;
                // Code equal to the boundary word: FUN_027E2980 is called with the record byte at
                // R9+0x1F.
                ctx.R0 = Memory.Read8(ctx.R9 + 0x1Fu);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E1F64u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1F64u);
                Funcs.FUN_027E2980(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1F64u)) return;
            __restore_69:;
                Scheduler.Cycles += 28;
                ctx.R1 = Loads.Halfword(ctx.R8 + 0xBEu);
                {
                    global::System.UInt32 _cmp_96 = ctx.R1;
                    global::System.UInt32 _cmp_97 = ctx.R0;
                    global::System.UInt32 _cmp_98 = _cmp_96 - _cmp_97;
                    // Only Z and C are needed: the halfword at R8+0xBE is replaced when it is
                    // unsigned higher than the result, so it tracks a minimum. With 40 stored, a
                    // result of 30 replaces it and 50 does not.
                    ctx.Z = _cmp_98 == 0;
                    ctx.C = _cmp_96 >= _cmp_97;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R8 + 0xBEu, (ushort)(ctx.R0));
                }
                ctx.R0 = Loads.Word(ctx.R8 + 0xCu);
                {
                    global::System.UInt32 _cmp_99 = ctx.R0;
                    global::System.UInt32 _cmp_100 = 0x0u;
                    global::System.UInt32 _cmp_101 = _cmp_99 - _cmp_100;
                    ctx.N = (global::System.Int32)(_cmp_101) < 0;
                    ctx.Z = _cmp_101 == 0;
                    ctx.C = _cmp_99 >= _cmp_100;
                    ctx.V = ((_cmp_99 ^ _cmp_100) & (_cmp_99 ^ _cmp_101)) >> 31 != 0;
                }
                // A zero word at R8+0xC ends this path after the minimum update.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_21 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_21, _link_0);
                    return;
                }
                Scheduler.Cycles += 118;
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x60u);
                {
                    // Only equality with 1 matters: a halfword of 1 at R8+0x60 is cleared, any
                    // other value is left.
                    global::System.UInt32 _imm_0 = ctx.R0 - 0x1u;
                    ctx.Z = _imm_0 == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R8 + 0x60u, (ushort)(ctx.R5));
                }
                // The old R8+0x8E flag is saved at SP+0x14 before __restore_73 overwrites it;
                // __restore_75 reads it back.
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x8Eu);
                Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                // Like the 0x180 path, XOR 1 on R8+0x70 alternates between the two buffer words at
                // R8+0x74 and R8+0x78, and the chosen one stays in R6.
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x70u);
                ctx.R0 = ctx.R0 ^ 0x1u;
                Memory.Write16(ctx.R8 + 0x70u, (ushort)(ctx.R0));
                ctx.R1 = Loads.Halfword(ctx.R8 + 0x70u);
                ctx.R0 = Loads.Halfword(ctx.R9 + 0x16u);
                ctx.R1 = ctx.R8 + (ctx.R1 << 2);
                ctx.R6 = Loads.Word(ctx.R1 + 0x74u);
                // R2 is the length plus 0x30, lowered to the limit at R8+0x72 when that limit is
                // smaller. A length of 0x20 gives 0x50; with a limit of 0x40 the count passed is
                // 0x40.
                ctx.R2 = ctx.R0 + 0x30u;
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x72u);
                ctx.R1 = ctx.R6;
                {
                    global::System.UInt32 _cmp_102 = ctx.R0;
                    global::System.UInt32 _cmp_103 = ctx.R2;
                    global::System.UInt32 _cmp_104 = _cmp_102 - _cmp_103;
                    ctx.N = (global::System.Int32)(_cmp_104) < 0;
                    ctx.Z = _cmp_104 == 0;
                    ctx.C = _cmp_102 >= _cmp_103;
                    ctx.V = ((_cmp_102 ^ _cmp_103) & (_cmp_102 ^ _cmp_104)) >> 31 != 0;
                }
                if (!ctx.C)
                {
                    ctx.R2 = ctx.R0;
                }
                ctx.R0 = ctx.R9 + 0x10u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1FC8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1FC8u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1FC8u)) return;
            __restore_70:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E1FCCu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1FCCu);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1FCCu)) return;
            __restore_71:;
                Scheduler.Cycles += 36;
                // The value from FUN_037FE584 is parked at SP+0x18 and released at __restore_74
                // after the flag updates.
                Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x84u);
                // R11 becomes 1 only when the halfword at R8+0x84 was already 1, and then
                // FUN_037FDE80 receives the word at 0x027E280C; __restore_75 uses R11 to decide on
                // the 0xE buffer.
                ctx.R11 = 0x0u;
                {
                    global::System.UInt32 _cmp_105 = ctx.R0;
                    global::System.UInt32 _cmp_106 = 0x1u;
                    global::System.UInt32 _cmp_107 = _cmp_105 - _cmp_106;
                    ctx.N = (global::System.Int32)(_cmp_107) < 0;
                    ctx.Z = _cmp_107 == 0;
                    ctx.C = _cmp_105 >= _cmp_106;
                    ctx.V = ((_cmp_105 ^ _cmp_106) & (_cmp_105 ^ _cmp_107)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    ctx.R11 = 0x1u;
                    ctx.R0 = Loads.Word(0x027E280Cu);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E1FECu;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1FECu);
                    Funcs.FUN_037FDE80(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1FECu)) return;
                }
            __restore_72:;
                Scheduler.Cycles += 208;
                // R8+0x84 is then set to 1 and R8+0x182 receives the halfword at offset 0xA of the
                // selected area.
                ctx.R7 = 0x1u;
                Memory.Write16(ctx.R8 + 0x84u, (ushort)(ctx.R7));
                ctx.R0 = Loads.Halfword(ctx.R6 + 0xAu);
                // R14 is loaded with a data word used as a multiplier; this is one reason the
                // caller's link is kept separately.
                ctx.R14 = Loads.Word(0x027E2810u);
                Memory.Write16(ctx.R8 + 0x82u, (ushort)(ctx.R0));
                ctx.R10 = Loads.Halfword(ctx.R9 + 0x18u);
                ctx.R0 = 0x0u;
                {
                    // R7 is 1 only when bit 0x2000 of the record halfword at R9+0x18 is set, and
                    // that value is stored at R8+0x90 and steers __restore_73 and __restore_78.
                    global::System.UInt32 _bit_1 = ctx.R10 & 0x00002000u;
                    ctx.N = (global::System.Int32)(_bit_1) < 0;
                    ctx.Z = _bit_1 == 0;
                    ctx.C = false;
                }
                if (ctx.Z)
                {
                    ctx.R7 = 0x0u;
                }
                Memory.Write16(ctx.R8 + 0x90u, (ushort)(ctx.R7));
                // SP+0 and SP+8 are zeroed; SP+8 may be set to 1 at __restore_73 and is read back
                // there to produce the R8+0x8C flag.
                Memory.Write32(ctx.R13 + 0x0u, ctx.R0);
                ctx.R2 = Loads.Halfword(ctx.R6 + 0xAu);
                ctx.R1 = Loads.Halfword(ctx.R6 + 0xCu);
                Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                // The difference of the halfwords at offsets 0xA and 0xC is taken modulo 0x10000,
                // plus 0x80, times 16. With 5 and 10 it wraps to 0xFFFB, giving 0x1007B0.
                ctx.R1 = ctx.R2 - ctx.R1;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 + 0x80u;
                ctx.R1 = ctx.R1 << 4;
                // R12 is the sign word of R1 for a signed-by-unsigned product; R1 is at most
                // 0x1007F0 here, so R12 is 0 and the correction adds nothing.
                ctx.R12 = (global::System.UInt32)((global::System.Int32)(ctx.R1) >> 31);
                Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R14);
                // The 64-bit product of R1 and the multiplier lands low in R3 and high in R2; the
                // following multiply-accumulate adds R12*R14 into the high word.
                global::System.UInt64 _umlong_0 = (global::System.UInt64)ctx.R1 * (global::System.UInt64)ctx.R14;
                ctx.R3 = (global::System.UInt32)_umlong_0;
                ctx.R2 = (global::System.UInt32)(_umlong_0 >> 32);
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R14);
                global::System.UInt32 _mac_1 = ctx.R12 * ctx.R14 + ctx.R2;
                ctx.R2 = _mac_1;
                // The two funnel shifts move the 64-bit product right by 6 and then by 10, a total
                // of 16, leaving the low word in R1 and the high word in R2. With a multiplier of
                // 0x10000 and R1 = 0x900, the pair becomes 0x900 and 0.
                ctx.R1 = ctx.R3 >> 6;
                ctx.R1 = ctx.R1 | (ctx.R2 << 26);
                ctx.R3 = ctx.R2 >> 6;
                ctx.R1 = ctx.R1 >> 10;
                // FUN_037FDD9C receives the word at 0x027E280C in R0, the shifted pair in R1 and
                // R2, and the word at 0x027E2814 in R3.
                ctx.R0 = Loads.Word(0x027E280Cu);
                ctx.R2 = ctx.R3 >> 10;
                ctx.R1 = ctx.R1 | (ctx.R3 << 22);
                ctx.R3 = Loads.Word(0x027E2814u);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2068u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2068u);
                Funcs.FUN_037FDD9C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2068u)) return;
            __restore_73:;
                Scheduler.Cycles += 98;
                // Only when both bits 0x4000 and 0x2000 of R10 are set does SP+8 become 1; 0x2000
                // alone leaves it 0.
                ctx.R0 = ctx.R10 & 0x00006000u;
                {
                    global::System.UInt32 _imm_1 = ctx.R0 - 0x6000u;
                    ctx.Z = _imm_1 == 0;
                }
                if (ctx.Z)
                {
                    ctx.R0 = 0x1u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                }
                // The R8+0x8E halfword becomes 1 when bit 0x400 of R10 is set and 0 otherwise.
                ctx.R0 = ctx.R10 & 0x00000400u;
                {
                    global::System.UInt32 _imm_2 = ctx.R0 - 0x400u;
                    ctx.Z = _imm_2 == 0;
                }
                if (ctx.Z)
                {
                    ctx.R0 = 0x1u;
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 0x0u;
                }
                Memory.Write16(ctx.R8 + 0x8Eu, (ushort)(ctx.R0));
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                // R10 now holds 0xC, the value later written at offset 4 of the 0xE buffers at
                // __restore_82 and __restore_87.
                ctx.R10 = 0xCu;
                {
                    // R8+0x8C mirrors SP+8 as 0 or 1.
                    global::System.UInt32 _cmp_108 = ctx.R0;
                    global::System.UInt32 _cmp_109 = 0x0u;
                    ctx.Z = _cmp_108 == _cmp_109;
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 0x1u;
                }
                if (ctx.Z)
                {
                    ctx.R0 = 0x0u;
                }
                Memory.Write16(ctx.R8 + 0x8Cu, (ushort)(ctx.R0));
                {
                    global::System.UInt32 _cmp_110 = ctx.R7;
                    global::System.UInt32 _cmp_111 = 0x0u;
                    global::System.UInt32 _cmp_112 = _cmp_110 - _cmp_111;
                    ctx.N = (global::System.Int32)(_cmp_112) < 0;
                    ctx.Z = _cmp_112 == 0;
                    ctx.C = _cmp_110 >= _cmp_111;
                    ctx.V = ((_cmp_110 ^ _cmp_111) & (_cmp_110 ^ _cmp_112)) >> 31 != 0;
                }
                // With bit 0x2000 clear (R7 zero) the value adjustment is skipped.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 30;
                    // R1 is the halfword at offset 0x2C minus 0x66, and R0 is R1 divided by 4
                    // rounding toward zero: adding 3 before the arithmetic shift corrects negative
                    // values. For 0x1E6 the result is 0x60; for R1 = -6 it is -1.
                    ctx.R0 = Loads.Halfword(ctx.R6 + 0x2Cu);
                    ctx.R1 = ctx.R0 - 0x66u;
                    ctx.R0 = (global::System.UInt32)((global::System.Int32)(ctx.R1) >> 1);
                    ctx.R0 = ctx.R1 + (ctx.R0 >> 30);
                    ctx.R0 = (global::System.UInt32)((global::System.Int32)(ctx.R0) >> 2);
                    {
                        global::System.UInt32 _imm_3 = ctx.R0;
                        global::System.UInt32 _imm_4 = 0x20u;
                        global::System.UInt32 _imm_5 = _imm_3 - _imm_4;
                        ctx.N = (global::System.Int32)(_imm_5) < 0;
                        ctx.Z = _imm_5 == 0;
                        ctx.C = _imm_3 >= _imm_4;
                        ctx.V = ((_imm_3 ^ _imm_4) & (_imm_3 ^ _imm_5)) >> 31 != 0;
                    }
                    // R1 becomes the quotient minus 0x20, and nothing more happens when the
                    // quotient is below 0x20.
                    ctx.R1 = ctx.R0 - 0x20u;
                    if (ctx.N)
                    {
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 22;
                        ctx.R0 = Loads.Halfword(ctx.R8 + 0x32u);
                        {
                            global::System.UInt32 _cmp_113 = ctx.R1;
                            global::System.UInt32 _cmp_114 = 0x200u;
                            global::System.UInt32 _cmp_115 = _cmp_113 - _cmp_114;
                            ctx.N = (global::System.Int32)(_cmp_115) < 0;
                            ctx.Z = _cmp_115 == 0;
                            ctx.V = ((_cmp_113 ^ _cmp_114) & (_cmp_113 ^ _cmp_115)) >> 31 != 0;
                        }
                        // Values above 0x200 are clamped to 0x200. For an offset halfword of
                        // 0x1000, R1 would be 0x3C6 and becomes 0x200.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            ctx.R1 = 0x200u;
                        }
                        {
                            global::System.UInt32 _cmp_116 = ctx.R1;
                            global::System.UInt32 _cmp_117 = ctx.R0;
                            global::System.UInt32 _cmp_118 = _cmp_116 - _cmp_117;
                            ctx.N = (global::System.Int32)(_cmp_118) < 0;
                            ctx.Z = _cmp_118 == 0;
                            ctx.C = _cmp_116 >= _cmp_117;
                            ctx.V = ((_cmp_116 ^ _cmp_117) & (_cmp_116 ^ _cmp_118)) >> 31 != 0;
                        }
                        // FUN_027E1820 runs only when the clamped value differs from the halfword
                        // at R8+0x32, receiving it limited to 16 bits. With 0x1E6 the value is
                        // 0x40.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22;
                        }
                        else
                        {
                            Scheduler.Cycles += 12;
                            ctx.R0 = ctx.R1 << 16;
                            ctx.R0 = ctx.R0 >> 16;
                            Scheduler.Cycles += 22;
                            ctx.R14 = 0x027E20E8u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E20E8u);
                            Funcs.FUN_027E1820(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E20E8u)) return;
                        }
                    }
                }
            __restore_74:;
                Scheduler.Cycles += 10;
                // The value saved at SP+0x18 is released here on every route through __restore_73.
                ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E20F0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E20F0u);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E20F0u)) return;
            __restore_75:;
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_119 = ctx.R11;
                    global::System.UInt32 _cmp_120 = 0x0u;
                    ctx.Z = _cmp_119 == _cmp_120;
                }
                // R11 zero (R8+0x84 was not 1 before) skips the 0xE buffer and goes to
                // __restore_78.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_78;
                }
                Scheduler.Cycles += 14;
                // When the saved old R8+0x8E flag is 1, FUN_027E80C4 is called with R0 = R11 (here
                // 1) and R1 = 0.
                ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                {
                    global::System.UInt32 _cmp_121 = ctx.R0;
                    global::System.UInt32 _cmp_122 = 0x1u;
                    global::System.UInt32 _cmp_123 = _cmp_121 - _cmp_122;
                    ctx.N = (global::System.Int32)(_cmp_123) < 0;
                    ctx.Z = _cmp_123 == 0;
                    ctx.C = _cmp_121 >= _cmp_122;
                    ctx.V = ((_cmp_121 ^ _cmp_122) & (_cmp_121 ^ _cmp_123)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 12;
                    ctx.R0 = ctx.R11;
                    ctx.R1 = 0x0u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E2110u;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2110u);
                    Funcs.FUN_027E80C4(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2110u)) return;
                }
            __restore_76:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2114u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2114u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2114u)) return;
            __restore_77:;
                Scheduler.Cycles += 88;
                // This buffer gets 0xE, 9, 0xD and a zero word at +8, and R0 still points at it
                // for FUN_0380506C.
                ctx.R1 = 0xEu;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R1 = 0x9u;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                ctx.R1 = 0xDu;
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R1));
                Memory.Write32(ctx.R0 + 8u, ctx.R5);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2134u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2134u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2134u)) return;
            __restore_78:;
                Scheduler.Cycles += 8;
                {
                    global::System.UInt32 _cmp_124 = ctx.R7;
                    global::System.UInt32 _cmp_125 = 0x0u;
                    global::System.UInt32 _cmp_126 = _cmp_124 - _cmp_125;
                    ctx.N = (global::System.Int32)(_cmp_126) < 0;
                    ctx.Z = _cmp_126 == 0;
                    ctx.C = _cmp_124 >= _cmp_125;
                    ctx.V = ((_cmp_124 ^ _cmp_125) & (_cmp_124 ^ _cmp_126)) >> 31 != 0;
                }
                // A set R7 (bit 0x2000) falls through to __restore_79; otherwise only the R8+0x5E
                // flag may change before the method exits.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    // When the halfword at offset 6 of the selected area is below 2 the method
                    // exits; otherwise R8+0x5E becomes 1 if bit 15 of the halfword at offset 0x30
                    // is set, else 0.
                    ctx.R0 = Loads.Halfword(ctx.R6 + 0x6u);
                    {
                        global::System.UInt32 _cmp_127 = ctx.R0;
                        global::System.UInt32 _cmp_128 = 0x2u;
                        global::System.UInt32 _cmp_129 = _cmp_127 - _cmp_128;
                        ctx.N = (global::System.Int32)(_cmp_129) < 0;
                        ctx.Z = _cmp_129 == 0;
                        ctx.C = _cmp_127 >= _cmp_128;
                        ctx.V = ((_cmp_127 ^ _cmp_128) & (_cmp_127 ^ _cmp_129)) >> 31 != 0;
                    }
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += 22;
                        global::System.UInt32 _tail_22 = ctx.R14;
                        Funcs.FUN_027E2910(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_22, _link_0);
                        return;
                    }
                    Scheduler.Cycles += 40;
                    ctx.R0 = Loads.Halfword(ctx.R6 + 0x30u);
                    {
                        global::System.UInt32 _bit_2 = ctx.R0 & 0x00008000u;
                        ctx.N = (global::System.Int32)(_bit_2) < 0;
                        ctx.Z = _bit_2 == 0;
                        ctx.C = false;
                    }
                    if (!ctx.Z)
                    {
                        ctx.R0 = 0x1u;
                    }
                    if (ctx.Z)
                    {
                        ctx.R0 = 0x0u;
                    }
                    Memory.Write16(ctx.R8 + 0x5Eu, (ushort)(ctx.R0));
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_23 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_23, _link_0);
                    return;
                }
            __restore_79:;
                Scheduler.Cycles += 16;
                // Same two six-byte copies as the 0x180 path, from R9+0x28 and R9+0x2E into
                // offsets 0x18 and 0x1E of the selected area.
                ctx.R0 = ctx.R9 + 0x28u;
                ctx.R1 = ctx.R6 + 0x18u;
                ctx.R2 = 0x6u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2170u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2170u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2170u)) return;
            __restore_80:;
                Scheduler.Cycles += 16;
                ctx.R2 = 0x6u;
                ctx.R0 = ctx.R9 + 0x2Eu;
                ctx.R1 = ctx.R6 + 0x1Eu;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2180u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2180u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2180u)) return;
            __restore_81:;
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R6 + 0x6u);
                {
                    global::System.UInt32 _cmp_130 = ctx.R0;
                    global::System.UInt32 _cmp_131 = 0x2u;
                    global::System.UInt32 _cmp_132 = _cmp_130 - _cmp_131;
                    ctx.N = (global::System.Int32)(_cmp_132) < 0;
                    ctx.Z = _cmp_132 == 0;
                    ctx.C = _cmp_130 >= _cmp_131;
                    ctx.V = ((_cmp_130 ^ _cmp_131) & (_cmp_130 ^ _cmp_132)) >> 31 != 0;
                }
                // A count below 2 at offset 6 goes to __restore_86, which zeroes it.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_86;
                }
                Scheduler.Cycles += 62;
                // Otherwise the count drops by 2 and is written back; a count of 5 becomes 3.
                ctx.R0 = ctx.R0 - 0x2u;
                Memory.Write16(ctx.R6 + 0x6u, (ushort)(ctx.R0));
                ctx.R0 = Loads.Halfword(ctx.R6 + 0x30u);
                {
                    global::System.UInt32 _bit_3 = ctx.R0 & 0x00008000u;
                    ctx.N = (global::System.Int32)(_bit_3) < 0;
                    ctx.Z = _bit_3 == 0;
                    ctx.C = false;
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 0x1u;
                }
                if (ctx.Z)
                {
                    ctx.R0 = 0x0u;
                }
                Memory.Write16(ctx.R8 + 0x5Eu, (ushort)(ctx.R0));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E21ACu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E21ACu);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E21ACu)) return;
            __restore_82:;
                Scheduler.Cycles += 80;
                // The buffer gets 0xE, 0, 0xC from R10 and the selected area address at +8, then
                // goes to FUN_0380506C.
                ctx.R1 = 0xEu;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R10));
                Memory.Write32(ctx.R0 + 8u, ctx.R6);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E21C4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E21C4u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E21C4u)) return;
            __restore_83:;
                Scheduler.Cycles += 14;
                // R7 is reloaded with the reduced count; zero skips FUN_027E8610 and goes to the
                // pair check at __restore_88.
                ctx.R7 = Loads.Halfword(ctx.R6 + 0x6u);
                {
                    global::System.UInt32 _cmp_133 = ctx.R7;
                    global::System.UInt32 _cmp_134 = 0x0u;
                    global::System.UInt32 _cmp_135 = _cmp_133 - _cmp_134;
                    ctx.N = (global::System.Int32)(_cmp_135) < 0;
                    ctx.Z = _cmp_135 == 0;
                    ctx.C = _cmp_133 >= _cmp_134;
                    ctx.V = ((_cmp_133 ^ _cmp_134) & (_cmp_133 ^ _cmp_135)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto __restore_88;
                }
                Scheduler.Cycles += 10;
                ctx.R0 = Memory.Read8(ctx.R9 + 0x1Fu);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E21D8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E21D8u);
                Funcs.FUN_027E2980(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E21D8u)) return;
            __restore_84:;
                Scheduler.Cycles += 58;
                // Before FUN_027E8610 the count and area address are written to the two lowest
                // frame words, while R0 = 0, R1 is the halfword at offset 0x30, R2 is the area
                // address plus 0x32 and R3 is the FUN_027E2980 result.
                Memory.Write32(ctx.R13 + 0x0u, ctx.R7);
                Memory.Write32(ctx.R13 + 0x4u, ctx.R6);
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Halfword(ctx.R6 + 0x30u);
                ctx.R2 = ctx.R6 + 0x32u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E21F4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E21F4u);
                Funcs.FUN_027E8610(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E21F4u)) return;
            __restore_85:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto __restore_88;
            __restore_86:;
                Scheduler.Cycles += 40;
                // The count at offset 6 and the R8+0x5E flag are both zeroed.
                Memory.Write16(ctx.R6 + 0x6u, (ushort)(ctx.R5));
                Memory.Write16(ctx.R8 + 0x5Eu, (ushort)(ctx.R5));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2204u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2204u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2204u)) return;
            __restore_87:;
                Scheduler.Cycles += 80;
                // This buffer receives 0xE in both its first and second halfwords, 0xC at +4 and
                // the area address at +8.
                ctx.R1 = 0xEu;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R10));
                Memory.Write32(ctx.R0 + 8u, ctx.R6);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E221Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E221Cu);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E221Cu)) return;
            __restore_88:;
                Scheduler.Cycles += 24;
                // R8+0x7B8 and R8+0x7BC are the pair at index 16 of the 8-byte array at R8+0x738
                // (0x738+16*8). When both words are zero the method exits.
                ctx.R0 = Loads.Word(ctx.R8 + 0x7BCu);
                ctx.R1 = Loads.Word(ctx.R8 + 0x7B8u);
                {
                    global::System.UInt32 _cmp_136 = ctx.R0;
                    global::System.UInt32 _cmp_137 = ctx.R5;
                    global::System.UInt32 _cmp_138 = _cmp_136 - _cmp_137;
                    ctx.N = (global::System.Int32)(_cmp_138) < 0;
                    ctx.Z = _cmp_138 == 0;
                    ctx.C = _cmp_136 >= _cmp_137;
                    ctx.V = ((_cmp_136 ^ _cmp_137) & (_cmp_136 ^ _cmp_138)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    global::System.UInt32 _cmp_139 = ctx.R1;
                    global::System.UInt32 _cmp_140 = ctx.R5;
                    global::System.UInt32 _cmp_141 = _cmp_139 - _cmp_140;
                    ctx.N = (global::System.Int32)(_cmp_141) < 0;
                    ctx.Z = _cmp_141 == 0;
                    ctx.C = _cmp_139 >= _cmp_140;
                    ctx.V = ((_cmp_139 ^ _cmp_140) & (_cmp_139 ^ _cmp_141)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_24 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_24, _link_0);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2234u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2234u);
                // Otherwise a fresh R0:R1 from FUN_037FDADC goes into the pair at index 0, again
                // with bit 0 of the low word set.
                Funcs.FUN_037FDADC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2234u)) return;
            __restore_89:;
                Scheduler.Cycles += 48;
                ctx.R1 = ctx.R1 | ctx.R5;
                ctx.R0 = ctx.R0 | 0x1u;
                Memory.Write32(ctx.R8 + 0x738u, ctx.R0);
                Memory.Write32(ctx.R8 + 0x73Cu, ctx.R1);
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_25 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_25, _link_0);
                return;
            __restore_90:;
                // Code 0x184: the frame word at SP+0x28 is zeroed first, and a zero word at R8+0xC
                // ends the method.
                Scheduler.Cycles += 36;
                ctx.R0 = 0x0u;
                Memory.Write32(ctx.R13 + 0x28u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R8 + 0xCu);
                {
                    global::System.UInt32 _cmp_142 = ctx.R0;
                    global::System.UInt32 _cmp_143 = 0x0u;
                    global::System.UInt32 _cmp_144 = _cmp_142 - _cmp_143;
                    ctx.N = (global::System.Int32)(_cmp_144) < 0;
                    ctx.Z = _cmp_144 == 0;
                    ctx.C = _cmp_142 >= _cmp_143;
                    ctx.V = ((_cmp_142 ^ _cmp_143) & (_cmp_142 ^ _cmp_144)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_26 = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_26, _link_0);
                    return;
                }
                Scheduler.Cycles += 14;
                // FUN_027E2994 runs when the halfword at R9+0x12 is nonzero, or when it is zero,
                // R8+0x66 is 1 and the halfword at R9+0x10 is nonzero; all other cases go to
                // __restore_93 with R8+0x66 in R1.
                ctx.R0 = Loads.Halfword(ctx.R9 + 0x12u);
                {
                    global::System.UInt32 _cmp_145 = ctx.R0;
                    global::System.UInt32 _cmp_146 = 0x0u;
                    global::System.UInt32 _cmp_147 = _cmp_145 - _cmp_146;
                    ctx.N = (global::System.Int32)(_cmp_147) < 0;
                    ctx.Z = _cmp_147 == 0;
                    ctx.C = _cmp_145 >= _cmp_146;
                    ctx.V = ((_cmp_145 ^ _cmp_146) & (_cmp_145 ^ _cmp_147)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R8 + 0x66u);
                    {
                        global::System.UInt32 _imm_6 = ctx.R1 - 0x1u;
                        ctx.Z = _imm_6 == 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto __restore_93;
                    }
                    Scheduler.Cycles += 14;
                    ctx.R0 = Loads.Halfword(ctx.R9 + 0x10u);
                    {
                        global::System.UInt32 _cmp_148 = ctx.R0;
                        global::System.UInt32 _cmp_149 = 0x0u;
                        global::System.UInt32 _cmp_150 = _cmp_148 - _cmp_149;
                        ctx.N = (global::System.Int32)(_cmp_150) < 0;
                        ctx.Z = _cmp_150 == 0;
                        ctx.C = _cmp_148 >= _cmp_149;
                        ctx.V = ((_cmp_148 ^ _cmp_149) & (_cmp_148 ^ _cmp_150)) >> 31 != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto __restore_93;
                    }
                }
            __restore_91:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E2284u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2284u);
                // After FUN_027E2994 the method exits through FUN_027E2910.
                Funcs.FUN_027E2994(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2284u)) return;
            __restore_92:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_27 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_27, _link_0);
                return;
            __restore_93:;
                Scheduler.Cycles += 70;
                {
                    // R1 still holds the R8+0x66 halfword from the test that led here; a nonzero
                    // value is cleared.
                    global::System.UInt32 _cmp_151 = ctx.R1;
                    global::System.UInt32 _cmp_152 = 0x0u;
                    ctx.Z = _cmp_151 == _cmp_152;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R8 + 0x66u, (ushort)(ctx.R5));
                }
                // The count is the product of the halfwords at R9+0x16 and R9+0x14 plus 0xA, so 4
                // and 3 give 0x16.
                ctx.R2 = Loads.Halfword(ctx.R9 + 0x16u);
                ctx.R1 = Loads.Halfword(ctx.R9 + 0x14u);
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x70u);
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                global::System.UInt32 _mul_1 = ctx.R2 * ctx.R1;
                ctx.R1 = _mul_1;
                // Unlike the boundary path, R8+0x70 is read without being flipped, so the
                // currently selected buffer word at R8+0x74 or R8+0x78 is used.
                ctx.R0 = ctx.R8 + (ctx.R0 << 2);
                ctx.R6 = Loads.Word(ctx.R0 + 0x74u);
                ctx.R2 = ctx.R1 + 0xAu;
                // The same limit at R8+0x72 lowers the count when it is smaller.
                ctx.R0 = Loads.Halfword(ctx.R8 + 0x72u);
                ctx.R1 = ctx.R6;
                {
                    global::System.UInt32 _cmp_154 = ctx.R0;
                    global::System.UInt32 _cmp_155 = ctx.R2;
                    global::System.UInt32 _cmp_156 = _cmp_154 - _cmp_155;
                    ctx.N = (global::System.Int32)(_cmp_156) < 0;
                    ctx.Z = _cmp_156 == 0;
                    ctx.C = _cmp_154 >= _cmp_155;
                    ctx.V = ((_cmp_154 ^ _cmp_155) & (_cmp_154 ^ _cmp_156)) >> 31 != 0;
                }
                if (!ctx.C)
                {
                    ctx.R2 = ctx.R0;
                }
                ctx.R0 = ctx.R9 + 0x10u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E22C4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E22C4u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E22C4u)) return;
            __restore_94:;
                Scheduler.Cycles += 50;
                // R0 re-reads the state block pointer from the word at 0x027E27F4 plus 0x550; the
                // halfword at its offset 0xBE goes to R10 and the block address to SP+0xC.
                ctx.R0 = Loads.Word(0x027E27F4u);
                ctx.R1 = Loads.Halfword(ctx.R6);
                ctx.R0 = Loads.Word(ctx.R0 + 0x550u);
                {
                    global::System.UInt32 _cmp_157 = ctx.R1;
                    global::System.UInt32 _cmp_158 = 0x0u;
                    global::System.UInt32 _cmp_159 = _cmp_157 - _cmp_158;
                    ctx.N = (global::System.Int32)(_cmp_159) < 0;
                    ctx.Z = _cmp_159 == 0;
                    ctx.C = _cmp_157 >= _cmp_158;
                    ctx.V = ((_cmp_157 ^ _cmp_158) & (_cmp_157 ^ _cmp_159)) >> 31 != 0;
                }
                ctx.R10 = Loads.Halfword(ctx.R0 + 0xBEu);
                Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
                // A nonzero first halfword in the selected area leaves through static_2_027E2328.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_28 = ctx.R14;
                    Funcs.static_2_027E2328(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_28, _link_0);
                    return;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R9 + 0x14u);
                {
                    global::System.UInt32 _cmp_160 = ctx.R0;
                    global::System.UInt32 _cmp_161 = 0x1u;
                    global::System.UInt32 _cmp_162 = _cmp_160 - _cmp_161;
                    ctx.N = (global::System.Int32)(_cmp_162) < 0;
                    ctx.Z = _cmp_162 == 0;
                    ctx.C = _cmp_160 >= _cmp_161;
                    ctx.V = ((_cmp_160 ^ _cmp_161) & (_cmp_160 ^ _cmp_162)) >> 31 != 0;
                }
                // A zero halfword at R9+0x14 also leaves through static_2_027E2328.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    global::System.UInt32 _tail_29 = ctx.R14;
                    Funcs.static_2_027E2328(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_29, _link_0);
                    return;
                }
                Scheduler.Cycles += 12;
                // Otherwise R7 = 0 and R11 = R9+0x1A are set, alongside R10 and SP+0xC, just
                // before control passes to FUN_027E2314.
                ctx.R7 = 0x0u;
                ctx.R11 = ctx.R9 + 0x1Au;
                Scheduler.Cycles += 22;
                global::System.UInt32 _tail_30 = ctx.R14;
                Funcs.FUN_027E2314(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_30, _link_0);
                return;
            }
        }
    }
}
