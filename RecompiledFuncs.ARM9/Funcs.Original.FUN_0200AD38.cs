/*
 * Emulates the ARM9 Thumb routine at 0x0200AD38 on the RecompContext registers. It takes a record
 * pointer in R1 and a gate value in R2, and it only returns unless R2 is zero. Otherwise it
 * dispatches the record on the halfword type at its offset 0, using handler tables reached from a
 * base pointer read from 0x021166ac + 4 and kept in R4. Type 8 and 12 records whose code is 7, 9
 * or 26 also set or clear a bit in a mask word at base+332, build a type-130 record at 0x0211670c,
 * and pass it to each non-null slot of a 16-entry handler table at base+204. The prologue saves
 * R3-R7 and LR plus a 24-byte local frame on the emulated stack; two epilogues pop them and
 * compare the popped address with the caller's LR, otherwise jumping to a block here, raising
 * JumpError or tail-jumping. Cycle costs go to Scheduler.Cycles as blocks run, events are serviced
 * at block heads, and after every call an unwinding run either resumes through the labels listed
 * at entry or returns at once.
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
        /// <summary>
        /// R5 holds the incoming record and R4 the table base for the whole body, except on the
        /// type-2 path that replaces R4. R6, R7 and the stack slots SP+0 to SP+20 carry values from
        /// the type 8 and 12 paths into the record built at 0x0211670c.
        /// </summary>
        public static void FUN_0200AD38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200ad38u);
            // This is the caller's return address with the Thumb bit cleared. Both epilogues
            // compare the popped return address against it to tell an ordinary return from a
            // redirected one.
            uint TMode_LR = ctx.R14 & ~1u;
            // When an unwinding run is being resumed, control skips the prologue and jumps
            // straight to the label of the block or call-return point where it stopped.
            // TakePendingResume is tried with each address in turn until one matches.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200ad48u)) goto block_0;
                if (Recomp.TakePendingResume(0x0200ad52u)) goto block_1;
                if (Recomp.TakePendingResume(0x0200ad62u)) goto block_2;
                if (Recomp.TakePendingResume(0x0200ad72u)) goto block_3;
                if (Recomp.TakePendingResume(0x0200ad86u)) goto block_4;
                if (Recomp.TakePendingResume(0x0200ad90u)) goto block_5;
                if (Recomp.TakePendingResume(0x0200ad92u)) goto block_6;
                if (Recomp.TakePendingResume(0x0200ad94u)) goto block_7;
                if (Recomp.TakePendingResume(0x0200ad96u)) goto block_8;
                if (Recomp.TakePendingResume(0x0200adc4u)) goto block_9;
                if (Recomp.TakePendingResume(0x0200add2u)) goto block_10;
                if (Recomp.TakePendingResume(0x0200ade2u)) goto block_11;
                if (Recomp.TakePendingResume(0x0200ae06u)) goto block_12;
                if (Recomp.TakePendingResume(0x0200ae10u)) goto block_13;
                if (Recomp.TakePendingResume(0x0200ae16u)) goto block_14;
                if (Recomp.TakePendingResume(0x0200ae1eu)) goto block_15;
                if (Recomp.TakePendingResume(0x0200ae24u)) goto block_16;
                if (Recomp.TakePendingResume(0x0200ae28u)) goto block_17;
                if (Recomp.TakePendingResume(0x0200ae3eu)) goto block_18;
                if (Recomp.TakePendingResume(0x0200ae46u)) goto block_19;
                if (Recomp.TakePendingResume(0x0200ae4au)) goto block_20;
                if (Recomp.TakePendingResume(0x0200ae5au)) goto block_21;
                if (Recomp.TakePendingResume(0x0200ae62u)) goto block_22;
                if (Recomp.TakePendingResume(0x0200ae64u)) goto block_23;
                if (Recomp.TakePendingResume(0x0200ae6eu)) goto block_24;
                if (Recomp.TakePendingResume(0x0200ae70u)) goto block_25;
                if (Recomp.TakePendingResume(0x0200ae98u)) goto block_26;
                if (Recomp.TakePendingResume(0x0200aebau)) goto block_27;
                if (Recomp.TakePendingResume(0x0200aebcu)) goto block_28;
                if (Recomp.TakePendingResume(0x0200aec8u)) goto block_29;
                if (Recomp.TakePendingResume(0x0200aedcu)) goto block_30;
                if (Recomp.TakePendingResume(0x0200aeeau)) goto block_31;
                if (Recomp.TakePendingResume(0x0200aefcu)) goto block_32;
                if (Recomp.TakePendingResume(0x0200af2eu)) goto block_33;
                if (Recomp.TakePendingResume(0x0200af3cu)) goto block_34;
                if (Recomp.TakePendingResume(0x0200af3eu)) goto block_35;
                if (Recomp.TakePendingResume(0x0200af48u)) goto block_36;
                if (Recomp.TakePendingResume(0x0200af50u)) goto block_37;
                if (Recomp.TakePendingResume(0x0200af52u)) goto block_38;
                if (Recomp.TakePendingResume(0x0200af5eu)) goto block_39;
                if (Recomp.TakePendingResume(0x0200af68u)) goto block_40;
                if (Recomp.TakePendingResume(0x0200af88u)) goto block_41;
                if (Recomp.TakePendingResume(0x0200af92u)) goto block_42;
                if (Recomp.TakePendingResume(0x0200af9eu)) goto block_43;
                if (Recomp.TakePendingResume(0x0200afa2u)) goto block_44;
                if (Recomp.TakePendingResume(0x0200afb8u)) goto block_45;
            }
            // Charges the entry block's fetch cycles. NoteBlock and HandleEvents then run any
            // scheduled event whose time has been reached before the body executes; the same check
            // appears at every loop or shared-call head below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad20u,4,true) + CPUTiming.FetchCycles(0x0200ad40u,3,true);
            Recomp.NoteBlock(ctx, 0x0200ad38u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200ad38u);
            }
            // Pushes R3-R7 and LR as six words at SP-24, with R3 lowest and LR at SP-4. Both
            // epilogues read back this exact layout.
            uint R13_tmp4 = ctx.R13;
            uint R13_tmp5 = R13_tmp4 - 24;
            Memory.Write32(R13_tmp5,ctx.R3);
            Memory.Write32(R13_tmp5 + 4,ctx.R4);
            Memory.Write32(R13_tmp5 + 8,ctx.R5);
            Memory.Write32(R13_tmp5 + 12,ctx.R6);
            Memory.Write32(R13_tmp5 + 16,ctx.R7);
            Memory.Write32(R13_tmp5 + 20,ctx.R14);
            // SequentialSaving gives back cycles for the six consecutive word writes starting at
            // the new stack top.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_tmp5,6,true);
            ctx.R13 = R13_tmp4 - 24;
            // A further 24 bytes below the saved registers form the local frame. SP+0 through
            // SP+20 are six words used only by the type 8 and 12 paths, and each epilogue adds 24
            // back before popping.
            ctx.R13 = ctx.R13 - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afbcu);
            // R0 is set to the address 0x021166ac, and R4 becomes the word at 0x021166ac + 4, the
            // base of every table below. The halfword at 0x021166ac itself is read again in
            // block_21.
            ctx.R0 = 0x021166ac;
            // The incoming R1 record pointer is kept in R5, because R1 is reused as an argument
            // for every call.
            ctx.R5 = ctx.R1;
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            uint R2_tmp0 = ctx.R2;
            uint R0_tmp0 = 0;
            // Only Z of this compare with zero is used. A nonzero R2 goes straight to the final
            // epilogue, so nothing below runs.
            uint R2_val = R2_tmp0 - R0_tmp0;
            ctx.N = (int)R2_val < 0;
            ctx.Z = R2_val == 0;
            ctx.C = R2_tmp0 >= R0_tmp0;
            // V follows the ARM subtraction rule: it is set when the operands differ in sign and
            // the result's sign differs from the first operand.
            ctx.V = (int)((R2_tmp0 ^ R0_tmp0) & (R2_tmp0 ^ R2_val)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad48u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad40u,1,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200afb8u,true);
                goto block_45;
            }
        block_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad40u,5,true);
            ctx.R1 = 1;
            // FUN_02003B80 is called with R0 = the word at base+16 and R1 = 0x100 (1 << 8). The
            // common tail in block_42 repeats exactly this pair after dispatch.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint R1_val0 = ctx.R1 << 8;
            ctx.N = (int)R1_val0 < 0;
            ctx.Z = R1_val0 == 0;
            // C takes bit 24 of the unshifted value, the last bit moved out by a left shift of 8.
            // With R1 = 1 it is always 0.
            ctx.C = (ctx.R1 & 1u<<24) != 0;
            ctx.R1 = R1_val0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false);
            // The return address has bit 0 set to mark a Thumb return. PushActiveCall and
            // PopActiveCall bracket the call with the call-site address.
            ctx.R14 = 0x0200ad53;
            Recomp.PushActiveCall(0x0200ad52);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this returns at once unless TryResumeAt accepts this call site. The
            // same check follows every call and indirect call below.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ad52)) return;
        block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad40u,3,true);
            // A nonzero halfword at base+22 skips the next call. When it is zero, FUN_02003B80 is
            // called with R0 = the word at base+4 and R1 = 0x800 (1 << 11).
            ctx.R0 = Loads.Halfword(ctx.R4 + 22);
            uint R0_tmp2 = ctx.R0;
            uint R2_tmp2 = 0;
            uint R0_val0 = R0_tmp2 - R2_tmp2;
            ctx.Z = R0_val0 == 0;
            ctx.V = (int)((R0_tmp2 ^ R2_tmp2) & (R0_tmp2 ^ R0_val0)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad62u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad40u,4,true) + CPUTiming.FetchCycles(0x0200ad60u,1,true);
                ctx.R1 = 1;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                uint R1_val1 = ctx.R1 << 11;
                ctx.N = (int)R1_val1 < 0;
                ctx.Z = R1_val1 == 0;
                // C takes bit 21, the last bit a shift of 11 moves out, which is 0 for R1 = 1.
                ctx.C = (ctx.R1 & 1u<<21) != 0;
                ctx.R1 = R1_val1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false);
                ctx.R14 = 0x0200ad63;
                Recomp.PushActiveCall(0x0200ad62);
                Funcs.FUN_02003B80(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ad62)) return;
            }
        block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad60u,3,true);
            // The call is skipped when the record is the same object whose pointer is stored at
            // base+16. Otherwise FUN_02003B80 gets R0 = the record and R1 = 0x100.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint R1_tmp7 = ctx.R5;
            uint R0_tmp7 = ctx.R0;
            uint R1_val4 = R1_tmp7 - R0_tmp7;
            ctx.Z = R1_val4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad72u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad60u,5,true);
                ctx.R1 = 1;
                uint R0_tmp8 = ctx.R5;
                uint R1_tmp8 = 0;
                uint R0_val2 = R0_tmp8 + R1_tmp8;
                ctx.V = (int)((R0_tmp8 ^ R0_val2) & (R1_tmp8 ^ R0_val2)) < 0;
                ctx.R0 = R0_val2;
                uint R1_val5 = ctx.R1 << 8;
                ctx.N = (int)R1_val5 < 0;
                ctx.Z = R1_val5 == 0;
                ctx.C = (ctx.R1 & 1u<<24) != 0;
                ctx.R1 = R1_val5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false);
                ctx.R14 = 0x0200ad73;
                Recomp.PushActiveCall(0x0200ad72);
                Funcs.FUN_02003B80(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ad72)) return;
            }
        block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad60u,3,true);
            // Dispatches on the record type, the halfword at R5+0. Values below 44 go to block_11,
            // 128 is handled here, and other values go to block_8 to test 130 and 129. For
            // example, type 60 fails 128, 130 and 129 and ends in block_24, which only leads to
            // the common tail.
            ctx.R0 = Loads.Halfword(ctx.R5);
            uint R0_tmp10 = ctx.R0;
            uint R2_tmp3 = 44;
            // This is an unsigned compare, so only C is computed and tested.
            ctx.C = R0_tmp10 >= R2_tmp3;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ade2u,true);
                goto block_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad60u,2,true);
            uint R0_val6 = ctx.R0 - 128u;
            ctx.Z = R0_val6 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad96u,true);
                goto block_8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad60u,2,true) + CPUTiming.FetchCycles(0x0200ad80u,1,true);
            // For type 128, FUN_02004C7C runs only when the halfword at R5+2 is 19. Any other
            // value skips the call.
            ctx.R0 = Loads.Halfword(ctx.R5 + 2);
            uint R0_tmp11 = ctx.R0;
            uint R2_tmp4 = 19;
            uint R0_val7 = R0_tmp11 - R2_tmp4;
            ctx.N = (int)R0_val7 < 0;
            ctx.Z = R0_val7 == 0;
            ctx.C = R0_tmp11 >= R2_tmp4;
            ctx.V = (int)((R0_tmp11 ^ R2_tmp4) & (R0_tmp11 ^ R0_val7)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad86u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004c7cu,true);
                ctx.R14 = 0x0200ad87;
                Recomp.PushActiveCall(0x0200ad86);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ad86)) return;
            }
        block_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,5,true);
            // The word at base+200 is the type-128 handler address. When it is zero nothing is
            // called and control goes to the common tail.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae6eu,true);
                goto block_24;
            }
        // block_5 sets R0 to the record and block_6 calls the address in R1. Types 128, 129 and
        // 130 all arrive here, each with its own R1.
        block_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,1,true);
            Recomp.NoteBlock(ctx, 0x0200ad90u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200ad90u);
            }
            uint R0_tmp13 = ctx.R5;
            uint R2_tmp5 = 0;
            uint R0_val8 = R0_tmp13 + R2_tmp5;
            ctx.N = (int)R0_val8 < 0;
            ctx.Z = R0_val8 == 0;
            ctx.C = R0_val8 < R0_tmp13;
            ctx.V = (int)((R0_tmp13 ^ R0_val8) & (R2_tmp5 ^ R0_val8)) < 0;
            ctx.R0 = R0_val8;
        block_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,1,true);
            Recomp.NoteBlock(ctx, 0x0200ad92u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200ad92u);
            }
            uint R1_tmp11 = ctx.R1;
            ctx.R14 = 0x0200ad95;
            // The branch cost depends on whether bit 0 of the target marks Thumb code.
            Scheduler.Cycles += CPUTiming.JumpCycles(R1_tmp11,(R1_tmp11 & 1) != 0);
            ctx.R14 = 0x0200ad95;
            // Resolves the emulated address in R1 to the method that emulates it and runs it on
            // the same context.
            Recomp.LookupFunc(R1_tmp11)(ctx);
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ad94)) return;
        // After the handler returns, types 128, 129 and 130 all continue at the common tail in
        // block_42.
        block_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af92u,true);
            goto block_42;
        block_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,2,true);
            // For type 130, the halfword at R5+6 is a slot index into a table of 4-byte handler
            // entries at base+204. For example, index 3 reads the word at base+216. A null slot
            // sends control to block_24 without any call.
            uint R0_val9 = ctx.R0 - 130u;
            ctx.Z = R0_val9 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200add2u,true);
                goto block_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ad80u,3,true) + CPUTiming.FetchCycles(0x0200ada0u,5,true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 6);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 204;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae6eu,true);
                goto block_24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ada0u,11,true) + CPUTiming.FetchCycles(0x0200adc0u,2,true);
            // 67 << 2 = 268 addresses a second table at base+268, parallel to the one at base+204
            // (268 - 204 = 64 bytes = 16 entries). The entry for this index is stored into the
            // record at R5+28.
            ctx.R0 = 67;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
            // R0 becomes 268 + 64 = 332, the offset of the single word at base+332. Its low half
            // is written to R5+34, and the type 8 and 12 paths set and clear bits in that same
            // word.
            ctx.R0 = ctx.R0 + 64;
            Memory.Write32(ctx.R5 + 28,ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            Memory.Write16(ctx.R5 + 34,(ushort)ctx.R0);
            // Before the slot handler runs, FUN_02003B80 is called with R0 = the word at R5+8 and
            // R1 = the halfword at (word at base+4) + 114.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            uint R1_tmp19 = ctx.R1;
            uint R0_tmp19 = 114;
            uint R1_val12 = R1_tmp19 + R0_tmp19;
            ctx.N = (int)R1_val12 < 0;
            ctx.Z = R1_val12 == 0;
            ctx.C = R1_val12 < R1_tmp19;
            ctx.V = (int)((R1_tmp19 ^ R1_val12) & (R0_tmp19 ^ R1_val12)) < 0;
            ctx.R1 = R1_val12;
            ctx.R1 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false);
            ctx.R14 = 0x0200adc5;
            Recomp.PushActiveCall(0x0200adc4);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200adc4)) return;
        block_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200adc0u,7,true);
            // The index is reloaded after the call, since R0 and R1 were argument registers. R1
            // becomes the word at base+204+index*4 and R0 the record, then control takes the
            // shared call in block_6.
            ctx.R1 = Loads.Halfword(ctx.R5 + 6);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R4 + ctx.R1;
            uint R1_tmp27 = ctx.R1;
            uint R1_tmp28 = 204;
            uint R1_val16 = R1_tmp27 + R1_tmp28;
            ctx.N = (int)R1_val16 < 0;
            ctx.Z = R1_val16 == 0;
            ctx.C = R1_val16 < R1_tmp27;
            ctx.V = (int)((R1_tmp27 ^ R1_val16) & (R1_tmp28 ^ R1_val16)) < 0;
            ctx.R1 = R1_val16;
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad92u,true);
            goto block_6;
        block_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200adc0u,2,true);
            // A type-129 record is rewritten to type 15 before its handler runs. The handler
            // address comes from the record's own word at R5+28, the field that type 130 fills
            // from the base+268 table, and a zero there skips the call.
            uint R0_val17 = ctx.R0 - 129u;
            ctx.Z = R0_val17 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae6eu,true);
                goto block_24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200adc0u,5,true);
            ctx.R0 = 15;
            Memory.Write16(ctx.R5,(ushort)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 28);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae6eu,true);
                goto block_24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ade0u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ad90u,true);
            goto block_5;
        block_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ade0u,2,true);
            // For types below 44, type 14 gets an extra FUN_02003B80 call before the generic
            // handling in block_12. This happens only if its halfword at R5+4 is 11 or 12 and its
            // halfword at R5+2 is zero.
            uint R0_val19 = ctx.R0 - 14u;
            ctx.Z = R0_val19 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae06u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ade0u,7,true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 4);
                // The cost of loading the constant from 0x0200afc0 is charged here.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afc0u);
                // Adding 65525 and keeping 16 bits subtracts 11 modulo 65536, and the unsigned
                // "higher than 1" test keeps only 0 and 1. For example, 12 gives 65537, which
                // becomes 1 and is kept; 10 gives 65535 and is skipped.
                ctx.R0 = 65525;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                uint R0_tmp33 = ctx.R0;
                uint R2_tmp11 = 1;
                uint R0_val22 = R0_tmp33 - R2_tmp11;
                ctx.Z = R0_val22 == 0;
                ctx.C = R0_tmp33 >= R2_tmp11;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae06u,true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ade0u,3,true);
                    ctx.R0 = Loads.Halfword(ctx.R5 + 2);
                    uint R0_tmp34 = ctx.R0;
                    ctx.Z = R0_tmp34 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae06u,true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ade0u,3,true) + CPUTiming.FetchCycles(0x0200ae00u,3,true);
                        // The argument pair matches the type-130 call: R0 = the word at R5+8 and
                        // R1 = the halfword at (word at base+4) + 114.
                        ctx.R1 = Loads.Word(ctx.R4 + 4);
                        ctx.R0 = Loads.Word(ctx.R5 + 8);
                        uint R1_tmp35 = ctx.R1;
                        uint R0_tmp35 = 114;
                        uint R1_val23 = R1_tmp35 + R0_tmp35;
                        ctx.N = (int)R1_val23 < 0;
                        ctx.Z = R1_val23 == 0;
                        ctx.C = R1_val23 < R1_tmp35;
                        ctx.V = (int)((R1_tmp35 ^ R1_val23) & (R0_tmp35 ^ R1_val23)) < 0;
                        ctx.R1 = R1_val23;
                        ctx.R1 = Loads.Halfword(ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false);
                        ctx.R14 = 0x0200ae07;
                        Recomp.PushActiveCall(0x0200ae06);
                        Funcs.FUN_02003B80(ctx);
                        Recomp.PopActiveCall();
                        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ae06)) return;
                    }
                }
            }
        block_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae00u,3,true);
            // Decides whether FUN_0200B064 runs. For types 2 and 4 it runs only when the halfword
            // at R5+2 is zero; for types 0 and 3 only when it is nonzero. Any other type goes
            // straight to block_17.
            ctx.R1 = Loads.Halfword(ctx.R5);
            uint R1_val26 = ctx.R1 - 4u;
            ctx.Z = R1_val26 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae10u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae00u,2,true);
                uint R1_val27 = ctx.R1 - 2u;
                ctx.Z = R1_val27 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae16u,true);
                    goto block_14;
                }
            }
        // Types 2 and 4 arrive here. A zero halfword at R5+2 goes to the FUN_0200B064 call;
        // anything else falls through with R1 still holding the type.
        block_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae00u,3,true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2);
            uint R0_tmp39 = ctx.R0;
            uint R2_tmp12 = 0;
            uint R0_val28 = R0_tmp39 - R2_tmp12;
            ctx.N = (int)R0_val28 < 0;
            ctx.Z = R0_val28 == 0;
            ctx.C = R0_tmp39 >= R2_tmp12;
            ctx.V = (int)((R0_tmp39 ^ R2_tmp12) & (R0_tmp39 ^ R0_val28)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae24u,true);
                goto block_16;
            }
        block_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae00u,2,true);
            // Types 3 and 0 continue to block_15. Any other type, including 2 and 4 arriving with
            // a nonzero R5+2, skips to block_17.
            uint R1_val31 = ctx.R1 - 3u;
            ctx.Z = R1_val31 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae1eu,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae00u,2,true);
                uint R1_val32 = ctx.R1;
                ctx.Z = R1_val32 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae28u,true);
                    goto block_17;
                }
            }
        block_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae00u,1,true) + CPUTiming.FetchCycles(0x0200ae20u,2,true);
            // For types 0 and 3, a zero halfword at R5+2 skips FUN_0200B064, so the call only
            // happens for a nonzero value.
            ctx.R0 = Loads.Halfword(ctx.R5 + 2);
            uint R0_tmp41 = ctx.R0;
            uint R2_tmp13 = 0;
            uint R0_val34 = R0_tmp41 - R2_tmp13;
            ctx.N = (int)R0_val34 < 0;
            ctx.Z = R0_val34 == 0;
            ctx.C = R0_tmp41 >= R2_tmp13;
            ctx.V = (int)((R0_tmp41 ^ R2_tmp13) & (R0_tmp41 ^ R0_val34)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae28u,true);
                goto block_17;
            }
        block_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae20u,2,true);
            // No arguments are set up for this call. R0 holds the halfword from R5+2 and R1 the
            // type, as left by the tests above.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b064u,true);
            ctx.R14 = 0x0200ae29;
            Recomp.PushActiveCall(0x0200ae28);
            Funcs.FUN_0200B064(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ae28)) return;
        block_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae20u,3,true);
            // Type 2 with a zero halfword at R5+2 takes a path that never reaches the common tail.
            // Every other case goes to the per-type table in block_20.
            ctx.R1 = Loads.Halfword(ctx.R5);
            uint R1_val37 = ctx.R1 - 2u;
            ctx.Z = R1_val37 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae4au,true);
                goto block_20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae20u,3,true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2);
            uint R0_tmp45 = ctx.R0;
            ctx.Z = R0_tmp45 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae4au,true);
                goto block_20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae20u,5,true);
            // R0 becomes base + 2*4 = base+8, and R4 is overwritten with the word at base+32, the
            // type-2 entry of the per-type table at base+24. FUN_0200AB40 is then called with R0 =
            // base+8 and R1 = 2.
            ctx.R0 = ctx.R1 << 2;
            uint R0_tmp46 = ctx.R4;
            uint R1_tmp45 = ctx.R0;
            uint R0_val39 = R0_tmp46 + R1_tmp45;
            ctx.N = (int)R0_val39 < 0;
            ctx.Z = R0_val39 == 0;
            ctx.C = R0_val39 < R0_tmp46;
            ctx.V = (int)((R0_tmp46 ^ R0_val39) & (R1_tmp45 ^ R0_val39)) < 0;
            ctx.R0 = R0_val39;
            ctx.R4 = Loads.Word(ctx.R0 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ab40u,true);
            ctx.R14 = 0x0200ae3f;
            Recomp.PushActiveCall(0x0200ae3e);
            Funcs.FUN_0200AB40(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ae3e)) return;
        block_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae20u,1,true) + CPUTiming.FetchCycles(0x0200ae40u,1,true);
            // A zero handler word returns through block_22; otherwise the handler is called with
            // R0 = the record. R4 no longer holds the base, so this path leaves through its own
            // epilogue instead of joining block_42.
            uint R4_tmp0 = ctx.R4;
            uint R2_tmp14 = 0;
            uint R0_val40 = R4_tmp0 - R2_tmp14;
            ctx.N = (int)R0_val40 < 0;
            ctx.Z = R0_val40 == 0;
            ctx.C = R4_tmp0 >= R2_tmp14;
            ctx.V = (int)((R4_tmp0 ^ R2_tmp14) & (R4_tmp0 ^ R0_val40)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae62u,true);
                goto block_22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae40u,2,true);
            uint R0_tmp48 = ctx.R5;
            uint R2_tmp15 = 0;
            uint R0_val42 = R0_tmp48 + R2_tmp15;
            ctx.N = (int)R0_val42 < 0;
            ctx.Z = R0_val42 == 0;
            ctx.C = R0_val42 < R0_tmp48;
            ctx.V = (int)((R0_tmp48 ^ R0_val42) & (R2_tmp15 ^ R0_val42)) < 0;
            ctx.R0 = R0_val42;
            uint R0_tmp49 = ctx.R4;
            ctx.R14 = 0x0200ae47;
            Scheduler.Cycles += CPUTiming.JumpCycles(R0_tmp49,(R0_tmp49 & 1) != 0);
            ctx.R14 = 0x0200ae47;
            Recomp.LookupFunc(R0_tmp49)(ctx);
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ae46)) return;
        block_19:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200ae40u,2,true);
            // Drops the 24-byte local frame, then pops the caller's R3-R7 and the saved return
            // address. SP ends 48 bytes above where the body ran.
            ctx.R13 = ctx.R13 + 24;
            uint R13_tmp28 = ctx.R13;
            uint R13_tmp29 = R13_tmp28;
            ctx.R3 = Memory.Read32(R13_tmp29);
            ctx.R4 = Memory.Read32(R13_tmp29 + 4);
            ctx.R5 = Memory.Read32(R13_tmp29 + 8);
            ctx.R6 = Memory.Read32(R13_tmp29 + 12);
            ctx.R7 = Memory.Read32(R13_tmp29 + 16);
            uint R0_tmp50 = Memory.Read32(R13_tmp29 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_tmp29,6,false);
            ctx.R13 = R13_tmp28 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(R0_tmp50,(R0_tmp50 & 1) != 0);
            // A popped address equal to the caller's LR is an ordinary return. Any different
            // address is treated as a branch target.
            if ((R0_tmp50 & ~1u) != TMode_LR)
            {
                // Each case is a block start of this method, so a matching address jumps directly
                // into it.
                switch (R0_tmp50 & ~1u)
                {
                    case 0x0200ad48u: goto block_0;
                    case 0x0200ad62u: goto block_2;
                    case 0x0200ad72u: goto block_3;
                    case 0x0200ad86u: goto block_4;
                    case 0x0200ad90u: goto block_5;
                    case 0x0200ad92u: goto block_6;
                    case 0x0200ad94u: goto block_7;
                    case 0x0200ad96u: goto block_8;
                    case 0x0200add2u: goto block_10;
                    case 0x0200ade2u: goto block_11;
                    case 0x0200ae06u: goto block_12;
                    case 0x0200ae10u: goto block_13;
                    case 0x0200ae16u: goto block_14;
                    case 0x0200ae1eu: goto block_15;
                    case 0x0200ae24u: goto block_16;
                    case 0x0200ae28u: goto block_17;
                    case 0x0200ae46u: goto block_19;
                    case 0x0200ae4au: goto block_20;
                    case 0x0200ae5au: goto block_21;
                    case 0x0200ae62u: goto block_22;
                    case 0x0200ae64u: goto block_23;
                    case 0x0200ae6eu: goto block_24;
                    case 0x0200ae70u: goto block_25;
                    case 0x0200ae98u: goto block_26;
                    case 0x0200aebau: goto block_27;
                    case 0x0200aebcu: goto block_28;
                    case 0x0200aec8u: goto block_29;
                    case 0x0200aedcu: goto block_30;
                    case 0x0200aeeau: goto block_31;
                    case 0x0200af3eu: goto block_35;
                    case 0x0200af48u: goto block_36;
                    case 0x0200af50u: goto block_37;
                    case 0x0200af52u: goto block_38;
                    case 0x0200af5eu: goto block_39;
                    case 0x0200af68u: goto block_40;
                    case 0x0200af88u: goto block_41;
                    case 0x0200af92u: goto block_42;
                    case 0x0200afb8u: goto block_45;
                }
                // Unsigned subtraction folds both bounds into one test. Addresses below 0x0200ad3a
                // wrap to large values, so only [0x0200ad3a, 0x0200afd8) that is not a listed
                // block reaches JumpError.
                if ((R0_tmp50 & ~1u) - 0x0200ad3au < 0x29eu)
                {
                    throw Recomp.JumpError("FUN_0200AD38", 0x0200ae48u, R0_tmp50);
                }
                // Any other address lies outside this method. IndirectJump runs it, and TailJump
                // is given the current LR and the caller's return address.
                uint retq_0 = ctx.R14;
                Recomp.IndirectJump(ctx, R0_tmp50);
                Recomp.TailJump(ctx, retq_0, TMode_LR);
            }
            // Bit 5 of CPSR is the Thumb state flag. It is set from bit 0 of the return address
            // before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R0_tmp50 & 1u)<<5), 0xFF);
            return;
        block_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae40u,6,true);
            // The per-type handler table holds 4-byte entries at base+24, indexed by type. For
            // example, type 5 reads the word at base+44. A zero entry skips to block_23; otherwise
            // the handler is called with R0 = the record.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 + 24;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae64u,true);
                goto block_23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae40u,2,true);
            uint R0_tmp51 = ctx.R5;
            uint R2_tmp17 = 0;
            uint R0_val43 = R0_tmp51 + R2_tmp17;
            ctx.N = (int)R0_val43 < 0;
            ctx.Z = R0_val43 == 0;
            ctx.C = R0_val43 < R0_tmp51;
            ctx.V = (int)((R0_tmp51 ^ R0_val43) & (R2_tmp17 ^ R0_val43)) < 0;
            ctx.R0 = R0_val43;
            uint R0_tmp52 = ctx.R1;
            ctx.R14 = 0x0200ae5b;
            Scheduler.Cycles += CPUTiming.JumpCycles(R0_tmp52,(R0_tmp52 & 1) != 0);
            ctx.R14 = 0x0200ae5b;
            Recomp.LookupFunc(R0_tmp52)(ctx);
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ae5a)) return;
        block_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae40u,3,true) + CPUTiming.FetchCycles(0x0200ae60u,1,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afbcu);
            // After a per-type handler, a zero halfword at 0x021166ac makes the method return at
            // once through block_22. A nonzero one continues to the type 8/12 check.
            ctx.R0 = 0x021166ac;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint R0_tmp53 = ctx.R0;
            uint R2_tmp18 = 0;
            uint R0_val44 = R0_tmp53 - R2_tmp18;
            ctx.N = (int)R0_val44 < 0;
            ctx.Z = R0_val44 == 0;
            ctx.C = R0_tmp53 >= R2_tmp18;
            ctx.V = (int)((R0_tmp53 ^ R2_tmp18) & (R0_tmp53 ^ R0_val44)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae64u,true);
                goto block_23;
            }
        block_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae60u,1,true);
            // This block is only a branch to the final epilogue, so every path through it returns
            // without the common tail.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200afb8u,true);
            goto block_45;
        block_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae60u,3,true);
            // Only types 8 and 12 continue to block_25. Every other type goes to the common tail
            // at block_42.
            ctx.R0 = Loads.Halfword(ctx.R5);
            uint R0_val45 = ctx.R0 - 8u;
            ctx.Z = R0_val45 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae70u,true);
                goto block_25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae60u,2,true);
            uint R0_val46 = ctx.R0 - 12u;
            ctx.Z = R0_val46 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae70u,true);
                goto block_25;
            }
        block_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae60u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af92u,true);
            goto block_42;
        block_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae60u,2,true);
            // Type 8 fills the frame: R6 = code at R5+8, R7 = 0, SP+20 = halfword at R5+16, SP+12
            // = R5+10, SP+8 = R5+20, SP+16 = halfword at R5+18, SP+4 = halfword at R5+44, and via
            // block_27 SP+0 = halfword at R5+46.
            uint R0_val48 = ctx.R0 - 8u;
            ctx.Z = R0_val48 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ae98u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae60u,6,true) + CPUTiming.FetchCycles(0x0200ae80u,12,true);
                ctx.R6 = Loads.Halfword(ctx.R5 + 8);
                ctx.R0 = Loads.Halfword(ctx.R5 + 16);
                ctx.R7 = 0;
                Memory.Write32(ctx.R13 + 20,ctx.R0);
                ctx.R0 = ctx.R5;
                // SP+12 is first written with the record pointer and then overwritten with R5+10,
                // so only the second value remains; SP+8 works the same way with R5+20.
                Memory.Write32(ctx.R13 + 12,ctx.R0);
                ctx.R0 = ctx.R0 + 10;
                Memory.Write32(ctx.R13 + 12,ctx.R0);
                ctx.R0 = ctx.R5;
                Memory.Write32(ctx.R13 + 8,ctx.R0);
                ctx.R0 = ctx.R0 + 20;
                Memory.Write32(ctx.R13 + 8,ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R5 + 18);
                Memory.Write32(ctx.R13 + 16,ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R5 + 44);
                Memory.Write32(ctx.R13 + 4,ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R5 + 46);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aebau,true);
                goto block_27;
            }
        block_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae80u,2,true);
            // Type 12 fills the same slots: R6 = code at R5+8, R7 = halfword at R5+10, SP+20 = 0,
            // SP+12 = R5+16, SP+8 = 0, SP+16 = halfword at R5+12, SP+4 = halfword at R5+22, and
            // SP+0 = halfword at R5+24.
            uint R0_val50 = ctx.R0 - 12u;
            ctx.Z = R0_val50 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aebcu,true);
                goto block_28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ae80u,2,true) + CPUTiming.FetchCycles(0x0200aea0u,13,true);
            ctx.R6 = Loads.Halfword(ctx.R5 + 8);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 20,ctx.R0);
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 12,ctx.R0);
            ctx.R0 = ctx.R0 + 16;
            Memory.Write32(ctx.R13 + 12,ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 8,ctx.R0);
            ctx.R7 = Loads.Halfword(ctx.R5 + 10);
            ctx.R0 = Loads.Halfword(ctx.R5 + 12);
            Memory.Write32(ctx.R13 + 16,ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 22);
            Memory.Write32(ctx.R13 + 4,ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 24);
        block_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aea0u,1,true);
            // Both layouts share this final store of their last field into SP+0.
            Memory.Write32(ctx.R13,ctx.R0);
        block_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aea0u,2,true);
            // Only codes 7, 9 and 26 in R6 go on to update the mask and broadcast a record. Any
            // other code goes to the common tail, leaving the frame values unused.
            uint R0_val53 = ctx.R6 - 7u;
            ctx.Z = R0_val53 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aec8u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aec0u,2,true);
                uint R0_val54 = ctx.R6 - 9u;
                ctx.Z = R0_val54 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aec8u,true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aec0u,2,true);
                    uint R0_val55 = ctx.R6 - 26u;
                    ctx.Z = R0_val55 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af92u,true);
                        goto block_42;
                    }
                }
            }
        block_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aec0u,2,true);
            // Code 7 sets one bit of the mask word at base+332 (83 << 2 = 332), while codes 9 and
            // 26 clear it; the bit number is the value saved at SP+20. For example, SP+20 = 3
            // gives R2 = 8, so code 7 ORs in 0x8 and code 9 ANDs with ~0x8. Type 12 always uses
            // bit 0.
            uint R6_tmp2 = ctx.R6;
            uint R7_tmp3 = 7;
            uint R0_val56 = R6_tmp2 - R7_tmp3;
            ctx.Z = R0_val56 == 0;
            ctx.V = (int)((R6_tmp2 ^ R7_tmp3) & (R6_tmp2 ^ R0_val56)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aedcu,true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200aec0u,8,true);
                ctx.R3 = 83;
                uint R3_val1 = ctx.R3 << 2;
                // C takes bit 30, the last bit a shift of 2 moves out.
                ctx.C = (ctx.R3 & 1u<<30) != 0;
                ctx.R3 = R3_val1;
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = 1;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R3);
                // The shift amount is the low byte of the SP+20 value, as for a register-specified
                // shift.
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 255u);
                ctx.R0 = ctx.R0 | ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aeeau,true);
                goto block_31;
            }
        block_30:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200aec0u,2,true) + CPUTiming.FetchCycles(0x0200aee0u,5,true);
            ctx.R3 = 83;
            uint R3_val2 = ctx.R3 << 2;
            ctx.C = (ctx.R3 & 1u<<30) != 0;
            ctx.R3 = R3_val2;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R2 = 1;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R3);
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 255u);
            // This is the clearing variant for codes 9 and 26, sharing the store in block_31 with
            // the setting variant.
            ctx.R0 = ctx.R0 & ~ctx.R2;
        block_31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aee0u,9,true);
            // Stores the updated mask and writes R7 to the halfword at base+336 (21 << 4 = 336): 0
            // for type 8, and the R5+10 field for type 12.
            Memory.Write32(ctx.R4 + ctx.R3, ctx.R0);
            ctx.R0 = 21;
            uint R0_val64 = ctx.R0 << 4;
            ctx.C = (ctx.R0 & 1u<<28) != 0;
            ctx.R0 = R0_val64;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afc4u);
            // FUN_01FF98E8 gets R0 = 0x0211670c, R1 = 0 and R2 = 68. The fields written afterwards
            // all lie at offsets 0 to 67 from that address, the last two at 0x0211674c and
            // 0x0211674e.
            ctx.R0 = 0x0211670c;
            ctx.R1 = 0;
            uint R2_tmp27 = 68;
            ctx.N = (int)R2_tmp27 < 0;
            ctx.Z = R2_tmp27 == 0;
            ctx.R2 = R2_tmp27;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200aefd;
            Recomp.PushActiveCall(0x0200aefc);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aefc)) return;
        block_32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200aee0u,2,true) + CPUTiming.FetchCycles(0x0200af00u,16,true) + CPUTiming.FetchCycles(0x0200af20u,7,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afc4u);
            // Builds a record of type 130 at 0x0211670c, the type block_8 handles. It sets offset
            // 2 = 0, offset 4 = the code in R6, clears offsets 8, 12 and 16, and sets offset 18 =
            // the bit number and offset 32 = R7.
            ctx.R1 = 0x0211670c;
            ctx.R0 = 130;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R2 = 0;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
            Memory.Write16(ctx.R1 + 4, (ushort)ctx.R6);
            Memory.Write32(ctx.R1 + 8,ctx.R2);
            Memory.Write32(ctx.R1 + 12,ctx.R2);
            Memory.Write16(ctx.R1 + 16, (ushort)ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            uint R0_tmp68 = ctx.R0;
            // R0 still holds 130, so adding 202 gives 332, and R1 then reads the just-updated mask
            // at base+332. Its low half goes to offset 34, matching what block_8 writes for
            // incoming type-130 records.
            uint R2_tmp28 = 202;
            uint R0_val71 = R0_tmp68 + R2_tmp28;
            ctx.C = R0_val71 < R0_tmp68;
            ctx.V = (int)((R0_tmp68 ^ R0_val71) & (R2_tmp28 ^ R0_val71)) < 0;
            ctx.R0 = R0_val71;
            Memory.Write16(ctx.R1 + 18, (ushort)ctx.R2);
            Memory.Write16(ctx.R1 + 32, (ushort)ctx.R7);
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afc4u);
            ctx.R0 = 0x0211670c;
            uint R2_tmp34 = 6;
            ctx.N = (int)R2_tmp34 < 0;
            ctx.Z = R2_tmp34 == 0;
            ctx.R2 = R2_tmp34;
            Memory.Write16(ctx.R0 + 34, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afc8u);
            ctx.R1 = 0xffff;
            // Offset 26 gets 0xffff, and offset 60 gets the halfword saved at SP+16.
            Memory.Write16(ctx.R0 + 26, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            Memory.Write16(ctx.R0 + 60, (ushort)ctx.R1);
            // FUN_01FF9A60 is called with R0 = the pointer saved at SP+12 (R5+10 for type 8, R5+16
            // for type 12), R1 = record+20 (0x02116720) and R2 = 6.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afccu);
            ctx.R1 = 0x02116720;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200af2f;
            Recomp.PushActiveCall(0x0200af2e);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200af2e)) return;
        block_33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af20u,3,true);
            // SP+8 selects the call for record+36 (0x02116730) with R2 = 24. Type 8 stored R5+20
            // there and calls FUN_01FF97B4 with it as R0; type 12 stored 0 and calls FUN_01FF979C
            // with R0 = 0.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint R0_tmp69 = ctx.R0;
            uint R2_tmp36 = 0;
            uint R0_val79 = R0_tmp69 - R2_tmp36;
            ctx.Z = R0_val79 == 0;
            ctx.C = R0_tmp69 >= R2_tmp36;
            ctx.V = (int)((R0_tmp69 ^ R2_tmp36) & (R0_tmp69 ^ R0_val79)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af3eu,true);
                goto block_35;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af20u,4,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afd0u);
            ctx.R1 = 0x02116730;
            uint R2_tmp38 = 24;
            ctx.N = (int)R2_tmp38 < 0;
            ctx.Z = R2_tmp38 == 0;
            ctx.R2 = R2_tmp38;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200af3d;
            Recomp.PushActiveCall(0x0200af3c);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200af3c)) return;
        block_34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af20u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af48u,true);
            goto block_36;
        block_35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af20u,1,true) + CPUTiming.FetchCycles(0x0200af40u,4,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afd0u);
            ctx.R1 = 0x02116730;
            ctx.R0 = 0;
            uint R2_tmp40 = 24;
            ctx.N = (int)R2_tmp40 < 0;
            ctx.Z = R2_tmp40 == 0;
            ctx.R2 = R2_tmp40;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200af49;
            Recomp.PushActiveCall(0x0200af48);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200af48)) return;
        block_36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af40u,2,true);
            // R7 sets the order of the two saved halfwords. With R7 zero, offset 64 gets SP+4 and
            // offset 66 gets SP+0. With R7 nonzero, offset 64 gets SP+0, then SP+4 is copied into
            // SP+0 so offset 66 gets SP+4.
            uint R0_tmp70 = ctx.R7;
            ctx.Z = R0_tmp70 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af50u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af40u,2,true);
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af52u,true);
                goto block_38;
            }
        block_37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af40u,1,true);
            ctx.R1 = Loads.Word(ctx.R13);
        block_38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af40u,4,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afd4u);
            ctx.R0 = 0x0211674c;
            // The flags for the R7 test are taken before the store, which leaves them unchanged.
            uint R0_tmp71 = ctx.R7;
            ctx.Z = R0_tmp71 == 0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af5eu,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af40u,2,true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                Memory.Write32(ctx.R13,ctx.R0);
            }
        block_39:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af40u,1,true) + CPUTiming.FetchCycles(0x0200af60u,4,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afd4u);
            ctx.R1 = 0x0211674c;
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200afc4u);
            // R7 now points at the built record, and R6 counts slots 0 to 15 for the broadcast
            // loop.
            ctx.R7 = 0x0211670c;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            ctx.R6 = 0;
        block_40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af60u,8,true);
            // This is the loop head, so events are serviced once per slot.
            Recomp.NoteBlock(ctx, 0x0200af68u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200af68u);
            }
            // Writes the slot number to record offset 6, which block_8 reads as the slot index. A
            // null entry at base+204+slot*4 skips the slot. For example, slot 5 checks base+224
            // and, if that is set, copies base+288 into offset 28 before the call.
            ctx.R0 = ctx.R6 << 2;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R1;
            Memory.Write16(ctx.R7 + 6, (ushort)ctx.R6);
            ctx.R0 = ctx.R0 + 204;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af88u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af60u,4,true) + CPUTiming.FetchCycles(0x0200af80u,4,true);
                ctx.R0 = 67;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R1 = ctx.R1 + 204;
                Memory.Write32(ctx.R7 + 28,ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint R0_tmp77 = ctx.R7;
                uint R1_tmp62 = 0;
                uint R0_val95 = R0_tmp77 + R1_tmp62;
                ctx.N = (int)R0_val95 < 0;
                ctx.Z = R0_val95 == 0;
                ctx.C = R0_val95 < R0_tmp77;
                ctx.V = (int)((R0_tmp77 ^ R0_val95) & (R1_tmp62 ^ R0_val95)) < 0;
                ctx.R0 = R0_val95;
                uint R1_tmp63 = ctx.R1;
                // Each slot handler is called with R0 = the record at 0x0211670c.
                ctx.R14 = 0x0200af89;
                Scheduler.Cycles += CPUTiming.JumpCycles(R1_tmp63,(R1_tmp63 & 1) != 0);
                ctx.R14 = 0x0200af89;
                Recomp.LookupFunc(R1_tmp63)(ctx);
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200af88)) return;
            }
        block_41:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af80u,5,true);
            // Increments the counter modulo 65536 and loops while it is below 16, so slots 0 to 15
            // are each visited once.
            ctx.R0 = ctx.R6 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = ctx.R0 >> 16;
            uint R0_tmp79 = ctx.R6;
            uint R2_tmp46 = 16;
            ctx.C = R0_tmp79 >= R2_tmp46;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200af68u,true);
                goto block_40;
            }
        block_42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af80u,6,true);
            // In the common tail, R6 = 0x100 is kept for the marking step in block_44, and
            // FUN_02003B80 is called with R0 = the word at base+16 and R1 = 0x100.
            ctx.R6 = 1;
            ctx.R6 = ctx.R6 << 8;
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint R6_tmp1 = ctx.R6;
            uint R0_tmp82 = 0;
            uint R6_val1 = R6_tmp1 + R0_tmp82;
            ctx.N = (int)R6_val1 < 0;
            ctx.Z = R6_val1 == 0;
            ctx.C = R6_val1 < R6_tmp1;
            ctx.V = (int)((R6_tmp1 ^ R6_val1) & (R0_tmp82 ^ R6_val1)) < 0;
            ctx.R1 = R6_val1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false);
            ctx.R14 = 0x0200af9f;
            Recomp.PushActiveCall(0x0200af9e);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200af9e)) return;
        block_43:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200af80u,1,true) + CPUTiming.FetchCycles(0x0200afa0u,1,true);
            // FUN_0200AFD8 is called with whatever registers the previous call left; no arguments
            // are set up here.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200afd8u,true);
            ctx.R14 = 0x0200afa3;
            Recomp.PushActiveCall(0x0200afa2);
            Funcs.FUN_0200AFD8(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200afa2)) return;
        block_44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200afa0u,3,true);
            // Unless the record is the one stored at base+16, bit 15 of its type halfword is set
            // (0x100 << 7 = 0x8000). FUN_02003B9C is then called with R0 = the record and R1 =
            // 0x100. For example, type 8 becomes 0x8008, and a type-129 record, already rewritten
            // to 15, becomes 0x800F.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint R0_tmp83 = ctx.R5;
            uint R1_tmp64 = ctx.R0;
            uint R0_val96 = R0_tmp83 - R1_tmp64;
            ctx.N = (int)R0_val96 < 0;
            ctx.Z = R0_val96 == 0;
            ctx.C = R0_tmp83 >= R1_tmp64;
            ctx.V = (int)((R0_tmp83 ^ R1_tmp64) & (R0_tmp83 ^ R0_val96)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200afb8u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200afa0u,8,true);
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = ctx.R6 << 7;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                ctx.R0 = ctx.R5;
                uint R0_tmp87 = ctx.R6;
                uint R1_tmp66 = 0;
                uint R0_val99 = R0_tmp87 + R1_tmp66;
                ctx.N = (int)R0_val99 < 0;
                ctx.Z = R0_val99 == 0;
                ctx.C = R0_val99 < R0_tmp87;
                ctx.V = (int)((R0_tmp87 ^ R0_val99) & (R1_tmp66 ^ R0_val99)) < 0;
                ctx.R1 = R0_val99;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b9cu,false);
                ctx.R14 = 0x0200afb9;
                Recomp.PushActiveCall(0x0200afb8);
                Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200afb8)) return;
            }
        block_45:
            uint R13_tmp58;
            uint R13_tmp59;
            uint R0_tmp88;
            // This final epilogue is shared by the R2-nonzero exit, block_22 and the end of the
            // common tail. It pops the same six words as block_19.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200afa0u,2,true);
                ctx.R13 = ctx.R13 + 24;
                R13_tmp58 = ctx.R13;
                R13_tmp59 = R13_tmp58;
                ctx.R3 = Memory.Read32(R13_tmp59);
                ctx.R4 = Memory.Read32(R13_tmp59 + 4);
                ctx.R5 = Memory.Read32(R13_tmp59 + 8);
                ctx.R6 = Memory.Read32(R13_tmp59 + 12);
                ctx.R7 = Memory.Read32(R13_tmp59 + 16);
                R0_tmp88 = Memory.Read32(R13_tmp59 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_tmp59,6,false);
                ctx.R13 = R13_tmp58 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(R0_tmp88,(R0_tmp88 & 1) != 0);
                // An ordinary return leaves the loop for block_46. An address naming one of this
                // method's blocks jumps into it, and 0x0200afb8, this epilogue's own address,
                // repeats the loop and pops again.
                if ((R0_tmp88 & ~1u) == TMode_LR)
                {
                    goto block_46;
                }
                switch (R0_tmp88 & ~1u)
                {
                    case 0x0200ad48u: goto block_0;
                    case 0x0200ad62u: goto block_2;
                    case 0x0200ad72u: goto block_3;
                    case 0x0200ad86u: goto block_4;
                    case 0x0200ad90u: goto block_5;
                    case 0x0200ad92u: goto block_6;
                    case 0x0200ad94u: goto block_7;
                    case 0x0200ad96u: goto block_8;
                    case 0x0200add2u: goto block_10;
                    case 0x0200ade2u: goto block_11;
                    case 0x0200ae06u: goto block_12;
                    case 0x0200ae10u: goto block_13;
                    case 0x0200ae16u: goto block_14;
                    case 0x0200ae1eu: goto block_15;
                    case 0x0200ae24u: goto block_16;
                    case 0x0200ae28u: goto block_17;
                    case 0x0200ae46u: goto block_19;
                    case 0x0200ae4au: goto block_20;
                    case 0x0200ae5au: goto block_21;
                    case 0x0200ae62u: goto block_22;
                    case 0x0200ae64u: goto block_23;
                    case 0x0200ae6eu: goto block_24;
                    case 0x0200ae70u: goto block_25;
                    case 0x0200ae98u: goto block_26;
                    case 0x0200aebau: goto block_27;
                    case 0x0200aebcu: goto block_28;
                    case 0x0200aec8u: goto block_29;
                    case 0x0200aedcu: goto block_30;
                    case 0x0200aeeau: goto block_31;
                    case 0x0200af3eu: goto block_35;
                    case 0x0200af48u: goto block_36;
                    case 0x0200af50u: goto block_37;
                    case 0x0200af52u: goto block_38;
                    case 0x0200af5eu: goto block_39;
                    case 0x0200af68u: goto block_40;
                    case 0x0200af88u: goto block_41;
                    case 0x0200af92u: goto block_42;
                }
            } while ((R0_tmp88 & ~1u) == 0x0200afb8u);
            // This is the same single-compare range check as after block_19, passing 0x0200afba to
            // JumpError.
            if ((R0_tmp88 & ~1u) - 0x0200ad3au < 0x29eu)
            {
                throw Recomp.JumpError("FUN_0200AD38", 0x0200afbau, R0_tmp88);
            }
            // Targets outside the method run through IndirectJump and TailJump, then fall into
            // block_46.
            uint retq_1 = ctx.R14;
            Recomp.IndirectJump(ctx, R0_tmp88);
            Recomp.TailJump(ctx, retq_1, TMode_LR);
        // Reached both on an ordinary return and after a tail jump, so the Thumb bit is set in
        // either case.
        block_46:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R0_tmp88 & 1u)<<5), 0xFF);
        }
    }
}
