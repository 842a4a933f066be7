/*
 * Runs an ARM7 routine on the register file in RecompContext, charging cycles to Scheduler and
 * reading and writing emulated memory. FUN_037F8000 sets up a 536-byte stack frame, gets two
 * 256-byte blocks and two small values through FUN_038026C8, and checks each block with
 * FUN_037FB2DC against halfwords stored inside it, building a two-bit mask of the blocks that
 * pass. From that mask it picks one block or none and hands off; in the main case it enters
 * FUN_037F817E, which loops with static_1_037F8174 to count down from 10 and write halfwords into
 * the chosen block, then passes on to FUN_037F81A4. Every call site brackets the call with
 * PushActiveCall and PopActiveCall and labels its return point. An unwinding callee can therefore
 * make the routine return early, and a later entry can resume at that label.
 */
using LibRecomp;
using LibRecomp.ARM7;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Apart from r14Old and r13Old, all working state lives in ctx registers and in emulated
        /// memory below R13, not in C# locals. That is why a resume can continue mid-routine.
        /// </summary>
        public static void FUN_037F8000(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8000);
            // Keeps the entry return address with the low (Thumb) bit cleared. It is handed to
            // TailJump at each of the three exits below.
            uint r14Old = ctx.R14 & ~1u;
            // A resume skips the prologue entirely. Each address is a call return point or branch
            // target, and jumping to its label continues with whatever registers, stack pointer
            // and frame already sit in ctx and memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F800C)) goto resume_037F800C;
                if (Recomp.TakePendingResume(0x037F8010)) goto resume_037F8010;
                if (Recomp.TakePendingResume(0x037F801C)) goto resume_037F801C;
                if (Recomp.TakePendingResume(0x037F802E)) goto resume_037F802E;
                if (Recomp.TakePendingResume(0x037F803C)) goto resume_037F803C;
                if (Recomp.TakePendingResume(0x037F804A)) goto resume_037F804A;
                if (Recomp.TakePendingResume(0x037F8054)) goto resume_037F8054;
                if (Recomp.TakePendingResume(0x037F805A)) goto resume_037F805A;
                if (Recomp.TakePendingResume(0x037F805C)) goto resume_037F805C;
                if (Recomp.TakePendingResume(0x037F806E)) goto resume_037F806E;
                if (Recomp.TakePendingResume(0x037F8074)) goto resume_037F8074;
                if (Recomp.TakePendingResume(0x037F8076)) goto resume_037F8076;
                if (Recomp.TakePendingResume(0x037F807E)) goto resume_037F807E;
                if (Recomp.TakePendingResume(0x037F808C)) goto resume_037F808C;
                if (Recomp.TakePendingResume(0x037F80AC)) goto resume_037F80AC;
                if (Recomp.TakePendingResume(0x037F80E4)) goto resume_037F80E4;
                if (Recomp.TakePendingResume(0x037F80EC)) goto resume_037F80EC;
                if (Recomp.TakePendingResume(0x037F80FC)) goto resume_037F80FC;
                if (Recomp.TakePendingResume(0x037F80FE)) goto resume_037F80FE;
                if (Recomp.TakePendingResume(0x037F810A)) goto resume_037F810A;
                if (Recomp.TakePendingResume(0x037F8124)) goto resume_037F8124;
                if (Recomp.TakePendingResume(0x037F812E)) goto resume_037F812E;
                if (Recomp.TakePendingResume(0x037F8156)) goto resume_037F8156;
                if (Recomp.TakePendingResume(0x037F815A)) goto resume_037F815A;
                if (Recomp.TakePendingResume(0x037F815C)) goto resume_037F815C;
            }
            // Each block adds its cycle cost first. Once Cycles reaches NextEvent, scheduler
            // events run before the block's work, tagged with the block address.
            Scheduler.Cycles += 1 * 12;
            Recomp.NoteBlock(ctx, 0x037F8000);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F8000);
            uint r13Old = ctx.R13;
            {
                // Pushes R3 to R7 and R14 as six ascending words below the incoming stack pointer,
                // with R3 lowest at r13Old-24.
                uint ____v = r13Old - 24;
                Memory.Write32((____v + 0), ctx.R3);
                Memory.Write32((____v + 4), ctx.R4);
                Memory.Write32((____v + 8), ctx.R5);
                Memory.Write32((____v + 12), ctx.R6);
                Memory.Write32((____v + 16), ctx.R7);
                Memory.Write32((____v + 20), ctx.R14);
            }
            // Subtracts the SequentialSaving amount for the six-word store run, computed from the
            // new stack address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((r13Old - 24), 6);
            ctx.R13 = r13Old - 24;
            // 508 + 28 = 536 bytes of locals: the loop index at SP+0, a mask at SP+4, a byte at
            // SP+8, a word at SP+12, and blocks at SP+24 and SP+280, so 24 + 2*256 ends exactly at
            // SP+536.
            ctx.R13 = ctx.R13 - 508;
            ctx.R13 = ctx.R13 - 28;
            // R6 holds the base of block 0 for the rest of the routine. Block i starts at R6 + (i
            // << 8).
            ctx.R6 = ctx.R13 + 24;
            Scheduler.Cycles += 1 * 4;
            // The return address is the call site plus one, the low bit marking Thumb state.
            // PushActiveCall gets the even address, which also names the resume label.
            ctx.R14 = 0x037F800D;
            Recomp.PushActiveCall(0x037F800C);
            Funcs.FUN_037F8298(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site cannot take the resume, the routine returns
            // at once, leaving its frame and saved registers on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F800C)) return;
            resume_037F800C:;
            Scheduler.Cycles += 1 * 4;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F8011;
            Recomp.PushActiveCall(0x037F8010);
            Funcs.FUN_037F82A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8010)) return;
            resume_037F8010:;
            Scheduler.Cycles += 1 * 12;
            // First FUN_038026C8 call: R0 = 32, R1 = 2, R2 = SP+12. The word at SP+12 is read back
            // right after.
            ctx.R0 = 32;
            ctx.R1 = 2;
            ctx.R2 = ctx.R13 + 12;
            // Sets R4 = 2 with a flag-setting move. Later code relies on R4 still being 2 after
            // the call (2 + 254 = 256).
            uint result__1_ = 2;
            ctx.N = (int)result__1_ < 0;
            ctx.Z = result__1_ == 0;
            ctx.R4 = result__1_;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F801D;
            Recomp.PushActiveCall(0x037F801C);
            Funcs.FUN_038026C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F801C)) return;
            resume_037F801C:;
            Scheduler.Cycles += 1 * 20;
            // The word at SP+12 is shifted left by 3 and stored back; it becomes the R0 argument
            // for the next call.
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            ctx.R5 = 2;
            ctx.R0 = ctx.R0 << 3;
            // R5 = 2 + 254 = 256, the R1 value for both block calls and equal to the block stride.
            ctx.R5 = ctx.R5 + 254;
            Memory.Write32((ctx.R13 + 12), ctx.R0);
            // Adding zero with flags copies R5 into R1. For 256 this leaves N, Z, C and V all
            // clear.
            uint _t0 = ctx.R5;
            uint _t1 = 0u;
            uint _t2 = _t0 + _t1;
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.C = _t2 < _t0;
            ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R1 = _t2;
            ctx.R2 = ctx.R13 + 24;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F802F;
            Recomp.PushActiveCall(0x037F802E);
            Funcs.FUN_038026C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F802E)) return;
            resume_037F802E:;
            Scheduler.Cycles += 1 * 16;
            // Second block call: R0 = shifted word + 256 (R4 goes from 2 to 256), R1 = 256, R2 =
            // SP+280 for block 1. For example, a word of 5 gives 40 for block 0 and 296 for block
            // 1.
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            ctx.R4 = ctx.R4 + 254;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint _t3 = ctx.R5;
            uint _t4 = 0u;
            uint _t5 = _t3 + _t4;
            ctx.N = (int)_t5 < 0;
            ctx.Z = _t5 == 0;
            ctx.C = _t5 < _t3;
            ctx.V = (int)((_t3 ^ _t5) & (_t4 ^ _t5)) < 0;
            ctx.R1 = _t5;
            ctx.R2 = ctx.R13 + 280;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F803D;
            Recomp.PushActiveCall(0x037F803C);
            Funcs.FUN_038026C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F803C)) return;
            resume_037F803C:;
            Scheduler.Cycles += 1 * 14;
            // The last FUN_038026C8 call uses R0 = 29, R1 = 1, R2 = SP+8. R5 = 0 starts the
            // valid-block mask, and R4 = 1 is the default outcome of the byte test below.
            ctx.R0 = 29;
            ctx.R1 = 1;
            ctx.R2 = ctx.R13 + 8;
            ctx.R5 = 0;
            uint result__2_ = 1;
            ctx.N = (int)result__2_ < 0;
            ctx.Z = result__2_ == 0;
            ctx.R4 = result__2_;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F804B;
            Recomp.PushActiveCall(0x037F804A);
            Funcs.FUN_038026C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F804A)) return;
            resume_037F804A:;
            Scheduler.Cycles += 1 * 10;
            // R4 stays 1 only when the byte at SP+8 is not 255 and shares a bit with 80 (0x50);
            // otherwise R4 takes R5, which is 0. For example, 0x10 keeps 1, while 0x20 and 0xFF
            // give 0.
            ctx.R0 = ctx.R13 + 8;
            ctx.R1 = Memory.Read8(ctx.R0);
            uint result__3_ = ctx.R1 - 255;
            ctx.Z = result__3_ == 0;
            if (!ctx.Z)
                Scheduler.Cycles += 1 * 4;
            else
            {
                Scheduler.Cycles += 1 * 2;
                Scheduler.Cycles += 1 * 4;
                goto resume_037F805A;
            }
            resume_037F8054:;
            Scheduler.Cycles += 1 * 6;
            ctx.R0 = 80;
            uint result__4_ = ctx.R0 & ctx.R1;
            ctx.Z = result__4_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F805C;
            }
            resume_037F805A:;
            Scheduler.Cycles += 1 * 2;
            ctx.R4 = ctx.R5;
            resume_037F805C:;
            Scheduler.Cycles += 1 * 4;
            uint result__5_ = ctx.R4;
            ctx.Z = result__5_ == 0;
            // R4 = 0 takes the plain loop at 0x037F80FC. R4 = 1 takes the longer loop, which also
            // tests more fields and may rewrite a block.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F80FC;
            }
            Scheduler.Cycles += 1 * 14;
            // R7 comes from the byte behind the pointer stored at 0x037F8278: 128 gives R7 = 64,
            // 64 gives R7 = 128, and any other value leaves R7 = 0.
            ctx.R0 = Loads.Word(0x037F8278);
            ctx.R7 = 0;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint result__6_ = ctx.R0 - 128;
            ctx.Z = result__6_ == 0;
            if (!ctx.Z)
                Scheduler.Cycles += 1 * 4;
            else
            {
                Scheduler.Cycles += 1 * 4;
                ctx.R0 = 64;
                Scheduler.Cycles += 1 * 4;
                goto resume_037F8074;
            }
            resume_037F806E:;
            Scheduler.Cycles += 1 * 4;
            uint result__7_ = ctx.R0 - 64;
            ctx.Z = result__7_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F8076;
            }
            Scheduler.Cycles += 1 * 2;
            ctx.R0 = 128;
            resume_037F8074:;
            Scheduler.Cycles += 1 * 2;
            ctx.R7 = ctx.R7 | ctx.R0;
            resume_037F8076:;
            Scheduler.Cycles += 1 * 8;
            // The loop index at SP+0 starts at 0. SP+4 holds 7, the bits cleared from the halfword
            // at block+100 before new low bits go in.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 7;
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            resume_037F807E:;
            Scheduler.Cycles += 1 * 18;
            // This is the loop top, run once per block (index 0 and 1); being its own block lets
            // events run on each pass.
            Recomp.NoteBlock(ctx, 0x037F807E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F807E);
            // R4 = index << 8 is the block offset. FUN_037FB2DC gets the word stored at 0x037F827C
            // in R0, the block base in R1 and 112 in R2, and its R0 result must equal the halfword
            // at block+114.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = 112;
            ctx.R4 = ctx.R0 << 8;
            ctx.R0 = Loads.Word(0x037F827C);
            uint _t6 = ctx.R6;
            uint _t7 = ctx.R4;
            uint _t8 = _t6 + _t7;
            ctx.N = (int)_t8 < 0;
            ctx.Z = _t8 == 0;
            ctx.C = _t8 < _t6;
            ctx.V = (int)((_t6 ^ _t8) & (_t7 ^ _t8)) < 0;
            ctx.R1 = _t8;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F808D;
            Recomp.PushActiveCall(0x037F808C);
            Funcs.FUN_037FB2DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F808C)) return;
            resume_037F808C:;
            Scheduler.Cycles += 1 * 12;
            ctx.R1 = ctx.R6 + ctx.R4;
            ctx.R1 = ctx.R1 + 114;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint result__8_ = ctx.R0 - ctx.R1;
            ctx.Z = result__8_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F80EC;
            }
            // The halfword at block+112 must be below 128 unsigned; any value from 128 up to
            // 0xFFFF skips the block.
            Scheduler.Cycles += 1 * 12;
            ctx.R0 = ctx.R6 + ctx.R4;
            ctx.R0 = ctx.R0 + 112;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint cmp__9_ = ctx.R0;
            uint cmp__10_ = 128;
            ctx.C = cmp__9_ >= cmp__10_;
            if (ctx.C)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F80EC;
            }
            // Second check: R1 = block+116 and R2 = 138, so 116 + 138 = 254 is exactly where the
            // halfword it must match is read.
            Scheduler.Cycles += 1 * 14;
            ctx.R1 = ctx.R6 + ctx.R4;
            ctx.R0 = Loads.Word(0x037F827C);
            uint _t9 = ctx.R1;
            uint _t10 = 116;
            uint _t11 = _t9 + _t10;
            ctx.C = _t11 < _t9;
            ctx.V = (int)((_t9 ^ _t11) & (_t10 ^ _t11)) < 0;
            ctx.R1 = _t11;
            uint result__11_ = 138;
            ctx.N = (int)result__11_ < 0;
            ctx.Z = result__11_ == 0;
            ctx.R2 = result__11_;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F80AD;
            Recomp.PushActiveCall(0x037F80AC);
            Funcs.FUN_037FB2DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F80AC)) return;
            resume_037F80AC:;
            Scheduler.Cycles += 1 * 12;
            ctx.R1 = ctx.R6 + ctx.R4;
            ctx.R1 = ctx.R1 + 254;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint result__12_ = ctx.R0 - ctx.R1;
            ctx.Z = result__12_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F80EC;
            }
            // The block passes only if the halfword at block+118 has the bit numbered by the byte
            // at block+117 set. For example, byte 3 needs the value-8 bit.
            Scheduler.Cycles += 1 * 26;
            ctx.R1 = ctx.R6 + ctx.R4;
            ctx.R0 = ctx.R6 + ctx.R4;
            ctx.R1 = ctx.R1 + 117;
            uint _t12 = ctx.R0;
            uint _t13 = 118u;
            uint _t14 = _t12 + _t13;
            ctx.C = _t14 < _t12;
            ctx.R0 = _t14;
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R2 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint _t15_v = Shifter.LSL(ctx.R2, ctx.R1 & 255);
            ctx.C = Shifter.LSLCarry(ctx.R2, ctx.R1 & 255, ctx.C);
            ctx.R2 = _t15_v;
            uint result__13_ = ctx.R2 & ctx.R0;
            ctx.Z = result__13_ == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F80EC;
            }
            Scheduler.Cycles += 1 * 4;
            // If the block+118 halfword shares a bit with R7, the low three bits of the halfword
            // at block+100 are replaced with those of the block+117 byte. For example, 0x0125 with
            // byte 0x0A becomes 0x0122. The block counts as passed either way.
            uint result__14_ = ctx.R0 & ctx.R7;
            ctx.Z = result__14_ == 0;
            if (ctx.Z)
                Scheduler.Cycles += 1 * 4;
            else
            {
                Scheduler.Cycles += 1 * 26;
                ctx.R0 = ctx.R6 + ctx.R4;
                ctx.R0 = ctx.R0 + 100;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R2 = Loads.Word((ctx.R13 + 4));
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = 7;
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R6 + ctx.R4;
                {
                    uint _t16 = ctx.R0;
                    uint _t17 = 100;
                    uint _t18 = _t16 + _t17;
                    ctx.C = _t18 < _t16;
                    ctx.R0 = _t18;
                }
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
            }
            resume_037F80E4:;
            // Reached only when every check passes; it sets bit index of R5. After both passes R5
            // is 0 to 3, with bit 0 for block 0 and bit 1 for block 1.
            Scheduler.Cycles += 1 * 12;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 1;
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 255);
            ctx.R5 = ctx.R5 | ctx.R1;
            resume_037F80EC:;
            // Increments the index at SP+0, kept to 16 bits by the shift pair, and loops while it
            // is below 2.
            Scheduler.Cycles += 1 * 16;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13, ctx.R0);
            uint cmp__15_ = ctx.R0;
            uint cmp__16_ = 2;
            ctx.C = cmp__15_ >= cmp__16_;
            if (!ctx.C)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F807E;
            }
            Scheduler.Cycles += 1 * 2;
            Scheduler.Cycles += 1 * 4;
            goto resume_037F812E;
            resume_037F80FC:;
            // The plain loop applies the same first two checks but keeps the index in R4 and the
            // offset in R7, and changes no block contents.
            Scheduler.Cycles += 1 * 2;
            ctx.R4 = 0;
            resume_037F80FE:;
            Scheduler.Cycles += 1 * 14;
            Recomp.NoteBlock(ctx, 0x037F80FE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F80FE);
            ctx.R7 = ctx.R4 << 8;
            ctx.R0 = Loads.Word(0x037F827C);
            uint _t19 = ctx.R6;
            uint _t20 = ctx.R7;
            uint _t21 = _t19 + _t20;
            ctx.C = _t21 < _t19;
            ctx.V = (int)((_t19 ^ _t21) & (_t20 ^ _t21)) < 0;
            ctx.R1 = _t21;
            uint result__17_ = 112;
            ctx.N = (int)result__17_ < 0;
            ctx.Z = result__17_ == 0;
            ctx.R2 = result__17_;
            Scheduler.Cycles += 1 * 4;
            ctx.R14 = 0x037F810B;
            Recomp.PushActiveCall(0x037F810A);
            Funcs.FUN_037FB2DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F810A)) return;
            resume_037F810A:;
            Scheduler.Cycles += 1 * 12;
            ctx.R1 = ctx.R6 + ctx.R7;
            ctx.R1 = ctx.R1 + 114;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint result__18_ = ctx.R0 - ctx.R1;
            ctx.Z = result__18_ == 0;
            if (!ctx.Z)
                Scheduler.Cycles += 1 * 4;
            else
            {
                Scheduler.Cycles += 1 * 12;
                ctx.R0 = ctx.R6 + ctx.R7;
                ctx.R0 = ctx.R0 + 112;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint cmp__19_ = ctx.R0;
                uint cmp__20_ = 128;
                ctx.C = cmp__19_ >= cmp__20_;
                if (ctx.C)
                    Scheduler.Cycles += 1 * 4;
                else
                {
                    // Both checks passed, so bit R4 is set in R5.
                    Scheduler.Cycles += 1 * 8;
                    ctx.R0 = 1;
                    ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 255);
                    ctx.R5 = ctx.R5 | ctx.R0;
                }
            }
            resume_037F8124:;
            Scheduler.Cycles += 1 * 10;
            // The index advances with 16-bit wrap, so the loop runs for R4 = 0 and 1.
            ctx.R0 = ctx.R4 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R4 = ctx.R0 >> 16;
            uint cmp__21_ = ctx.R4;
            uint cmp__22_ = 2;
            ctx.C = cmp__21_ >= cmp__22_;
            if (!ctx.C)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F80FE;
            }
            resume_037F812E:;
            Scheduler.Cycles += 1 * 6;
            // R1 = block 0 base for the exits below. A mask of 1 or 2 is kept as it is; a mask of
            // 0 reaches 0x037F815A and stays 0.
            ctx.R1 = ctx.R13 + 24;
            uint result__23_ = ctx.R5 - 1;
            ctx.Z = result__23_ == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F815C;
            }
            Scheduler.Cycles += 1 * 4;
            uint result__24_ = ctx.R5 - 2;
            ctx.Z = result__24_ == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F815C;
            }
            Scheduler.Cycles += 1 * 4;
            uint result__25_ = ctx.R5 - 3;
            ctx.Z = result__25_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4;
                goto resume_037F815A;
            }
            // With both blocks passed, compares (block 0 halfword at SP+136, i.e. +112, plus one)
            // & 127 with block 1's halfword at SP+392. Equal sets R5 = 2, otherwise R5 = 1. For
            // example, 127 and 0 match because 128 & 127 = 0.
            Scheduler.Cycles += 1 * 26;
            ctx.R0 = ctx.R13 + 88;
            ctx.R0 = Loads.Halfword(ctx.R0 + 48);
            ctx.R2 = ctx.R0 + 1;
            ctx.R0 = 127;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 24;
            ctx.R2 = ctx.R0 >> 24;
            ctx.R0 = ctx.R13 + 344;
            ctx.R0 = Loads.Halfword(ctx.R0 + 48);
            uint result__26_ = ctx.R2 - ctx.R0;
            ctx.Z = result__26_ == 0;
            if (!ctx.Z)
                Scheduler.Cycles += 1 * 4;
            else
            {
                Scheduler.Cycles += 1 * 4;
                ctx.R5 = 2;
                Scheduler.Cycles += 1 * 4;
                goto resume_037F815C;
            }
            resume_037F8156:;
            Scheduler.Cycles += 1 * 4;
            ctx.R5 = 1;
            Scheduler.Cycles += 1 * 4;
            goto resume_037F815C;
            resume_037F815A:;
            Scheduler.Cycles += 1 * 2;
            ctx.R5 = 0;
            resume_037F815C:;
            // From here R5 is one more than the chosen block (1 for block 0, 2 for block 1) or 0
            // for none. With none, static_1_037F81BE runs, then TailJump gets R14 as it stands and
            // r14Old.
            Scheduler.Cycles += 1 * 4;
            uint cmp__27_ = ctx.R5;
            uint cmp__28_ = 0u;
            uint result__27_ = cmp__27_ - cmp__28_;
            ctx.N = (int)result__27_ < 0;
            ctx.Z = result__27_ == 0;
            ctx.C = cmp__27_ >= cmp__28_;
            ctx.V = (int)((cmp__27_ ^ cmp__28_) & (cmp__27_ ^ result__27_)) < 0;
            {
                uint _jr_28 = ctx.R14;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 1 * 4;
                    Funcs.static_1_037F81BE(ctx);
                    Recomp.TailJump(ctx, _jr_28, r14Old);
                    return;
                }
            }
            Scheduler.Cycles += 1 * 16;
            // Reads the byte at (word stored at 0x037F8280) + SP + R5*256. A value of 10 or more
            // sends control to static_1_037F8188 instead.
            ctx.R0 = Loads.Word(0x037F8280);
            ctx.R4 = ctx.R5 << 8;
            ctx.R0 = ctx.R0 + ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
            uint cmp__29_ = ctx.R0;
            uint cmp__30_ = 10;
            uint result__29_ = cmp__29_ - cmp__30_;
            ctx.N = (int)result__29_ < 0;
            ctx.Z = result__29_ == 0;
            ctx.C = cmp__29_ >= cmp__30_;
            ctx.V = (int)((cmp__29_ ^ cmp__30_) & (cmp__29_ ^ result__29_)) < 0;
            {
                uint _jr_31 = ctx.R14;
                if (ctx.C)
                {
                    Scheduler.Cycles += 1 * 4;
                    Funcs.static_1_037F8188(ctx);
                    Recomp.TailJump(ctx, _jr_31, r14Old);
                    return;
                }
            }
            Scheduler.Cycles += 1 * 8;
            // Sets up FUN_037F817E: R2 = 10 as the count, R3 = SP+24 + R5*256 (the end of the
            // chosen block), and R0 = 0 as the value written.
            ctx.R2 = 10;
            uint _t23 = ctx.R1;
            uint _t24 = ctx.R4;
            uint _t25 = _t23 + _t24;
            ctx.C = _t25 < _t23;
            ctx.V = (int)((_t23 ^ _t25) & (_t24 ^ _t25)) < 0;
            ctx.R3 = _t25;
            uint result__32_ = 0;
            ctx.N = (int)result__32_ < 0;
            ctx.Z = result__32_ == 0;
            ctx.R0 = result__32_;
            Scheduler.Cycles += 1 * 4;
            {
                // FUN_037F817E and its nested static_1_037F8174 steps finish inside this call;
                // TailJump then gets the R14 captured before it along with r14Old.
                uint _jr_29 = ctx.R14;
                Funcs.FUN_037F817E(ctx);
                Recomp.TailJump(ctx, _jr_29, r14Old);
                return;
            }
        }

        /// <summary>
        /// Performs one countdown step: writes the low half of R0 at R3 + 2*R2 - 252 (block + 4 +
        /// 2*R2 when R3 is a block end) and decrements R2 with flags. It then re-enters
        /// FUN_037F817E as a nested call, so every step adds a C# stack frame.
        /// </summary>
        public static void static_1_037F8174(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8174);
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037F8174);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F8174);
            // For example, R2 = 10 gives R6 = R3 + 20 - 252 = R3 - 232, which is block+24 for the
            // first write.
            ctx.R6 = ctx.R2 << 1;
            ctx.R6 = ctx.R3 + ctx.R6;
            ctx.R6 = ctx.R6 - 252;
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            uint _t28 = ctx.R2;
            uint _t29 = 1u;
            uint _t30 = _t28 - _t29;
            ctx.N = (int)_t30 < 0;
            ctx.Z = _t30 == 0;
            ctx.C = _t28 >= _t29;
            ctx.V = (int)((_t28 ^ _t29) & (_t28 ^ _t30)) < 0;
            ctx.R2 = _t30;
            Funcs.FUN_037F817E(ctx);
        }

        /// <summary>
        /// Runs the countdown test: another step runs while R2 is greater than the byte at R3-230
        /// (block+26) in a signed compare. With R2 = 10 and a byte of 7, steps write for 10, 9 and
        /// 8 and stop at 7. A byte of 0 gives ten steps, the most possible from 10.
        /// </summary>
        public static void FUN_037F817E(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F817E);
            uint r14Old = ctx.R14 & ~1u;
            Scheduler.Cycles += 1 * 12;
            Recomp.NoteBlock(ctx, 0x037F817E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F817E);
            ctx.R6 = ctx.R3;
            ctx.R6 = ctx.R6 - 230;
            ctx.R6 = Memory.Read8(ctx.R6);
            uint _t32 = ctx.R2;
            uint _t33 = ctx.R6;
            uint _t34 = _t32 - _t33;
            ctx.N = (int)_t34 < 0;
            ctx.Z = _t34 == 0;
            ctx.C = _t32 >= _t33;
            ctx.V = (int)((_t32 ^ _t33) & (_t32 ^ _t34)) < 0;
            {
                uint _jr_34 = ctx.R14;
                // !Z && N == V is the signed greater-than test. Because the byte is never
                // negative, R2 can never step below 0.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 1 * 4;
                    Funcs.static_1_037F8174(ctx);
                    Recomp.TailJump(ctx, _jr_34, r14Old);
                    return;
                }
            }
            Scheduler.Cycles += 1 * 14;
            // After the countdown, the byte at (word stored at 0x037F8284) + SP + R4 must be below
            // 26, or static_1_037F81AE takes over. When entered from FUN_037F8000, R13 and R4 are
            // the values it left.
            ctx.R0 = Loads.Word(0x037F8284);
            ctx.R0 = ctx.R0 + ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
            uint cmp__35_ = ctx.R0;
            uint cmp__36_ = 26;
            uint result__35_ = cmp__35_ - cmp__36_;
            ctx.N = (int)result__35_ < 0;
            ctx.Z = result__35_ == 0;
            ctx.C = cmp__35_ >= cmp__36_;
            ctx.V = (int)((cmp__35_ ^ cmp__36_) & (cmp__35_ ^ result__35_)) < 0;
            {
                uint _jr_36 = ctx.R14;
                if (ctx.C)
                {
                    Scheduler.Cycles += 1 * 4;
                    Funcs.static_1_037F81AE(ctx);
                    Recomp.TailJump(ctx, _jr_36, r14Old);
                    return;
                }
            }
            Scheduler.Cycles += 1 * 8;
            // Hands off to FUN_037F81A4 with R3 = 26, R0 = 0 and R2 = R1 + R4. From FUN_037F8000,
            // R2 is again SP+24 + R5*256.
            ctx.R3 = 26;
            uint _t35 = ctx.R1;
            uint _t36 = ctx.R4;
            uint _t37 = _t35 + _t36;
            ctx.C = _t37 < _t35;
            ctx.V = (int)((_t35 ^ _t37) & (_t36 ^ _t37)) < 0;
            ctx.R2 = _t37;
            uint result__38_ = 0;
            ctx.N = (int)result__38_ < 0;
            ctx.Z = result__38_ == 0;
            ctx.R0 = result__38_;
            Scheduler.Cycles += 1 * 4;
            {
                // TailJump gets R14 as held before the call plus this function's own entry return
                // address.
                uint _jr_37 = ctx.R14;
                Funcs.FUN_037F81A4(ctx);
                Recomp.TailJump(ctx, _jr_37, r14Old);
                return;
            }
        }
    }
}
