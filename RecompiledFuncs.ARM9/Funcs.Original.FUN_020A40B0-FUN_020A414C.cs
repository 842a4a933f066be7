/*
 * Three Thumb routines run over the shared RecompContext registers, the emulated Memory and the
 * Scheduler cycle counter. FUN_020A40B0 chooses one of two callees by the sign of R1 and stores
 * the callee's result through the caller's R3. It returns 1 if that result's first word equals the
 * caller's R2. Otherwise it fills an 8-byte stack local through FUN_020A410C, which bumps a
 * counter word in the object it is given, then calls FUN_020A8C28 and FUN_020B30B4. It then hands
 * the local to FUN_020A414C, which drops the counter and, when it reaches zero, calls a function
 * read from the object's table, and returns 0. Each method pushes and pops registers in emulated
 * memory and charges cycles as it goes. Each returns through a popped address that is checked
 * against the R14 it was entered with, and uses resume labels so that a call interrupted by
 * unwinding can continue at the same site.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as an object pointer, R1 as a signed value, R2 as a value to match and R3 as a
        /// pointer to store into; returns 1 in R0 on a match and 0 otherwise.
        /// </summary>
        public static void FUN_020A40B0( RecompContext ctx )
        {
        Recomp.NoteEntry( 0x020A40B0 );
            // The return address this call was entered with, with the Thumb bit cleared; a popped
            // return target equal to it means an ordinary return to the caller.
            var entryThumb = ctx.R14 & ~1u;
            // On re-entry after unwinding, Recomp may hold one of this method's call-site
            // addresses; taking it jumps straight past that call so the earlier steps are not run
            // twice.
            if ( Recomp.HasPendingResume )
            {
                if ( Recomp.TakePendingResume( 0x020A40C6 ) )
                {
                    goto resume_020A40C6;
                }
                if ( Recomp.TakePendingResume( 0x020A40C8 ) )
                {
                    goto resume_020A40C8;
                }
                if ( Recomp.TakePendingResume( 0x020A40CC ) )
                {
                    goto resume_020A40CC;
                }
                if ( Recomp.TakePendingResume( 0x020A40DC ) )
                {
                    goto resume_020A40DC;
                }
                if ( Recomp.TakePendingResume( 0x020A40E6 ) )
                {
                    goto resume_020A40E6;
                }
                if ( Recomp.TakePendingResume( 0x020A40EC ) )
                {
                    goto resume_020A40EC;
                }
                if ( Recomp.TakePendingResume( 0x020A40FA ) )
                {
                    goto resume_020A40FA;
                }
                if ( Recomp.TakePendingResume( 0x020A4100 ) )
                {
                    goto resume_020A4100;
                }
                if ( Recomp.TakePendingResume( 0x020A4104 ) )
                {
                    goto resume_020A4104;
                }
            }
        // Cycles are charged per fetched block, and pending scheduler events are serviced only
        // here at entry, before any register is changed.
        Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40A0, 6, true );
        Recomp.NoteBlock( ctx, 0x020A40B0 );
            if ( Scheduler.Cycles >= Scheduler.NextEvent )
            {
                Recomp.HandleEvents( ctx, 0x020A40B0 );
            }
            // PUSH {R2-R6, LR}: six words go below SP, lowest register at the lowest address. The
            // R2 and R3 slots at SP and SP+4 later serve as the 8-byte local that FUN_020A410C
            // fills.
            uint dwordbase_0 = ctx.R13;
            uint dwordaddr_0 = dwordbase_0 - 24u;
            Memory.Write32( dwordaddr_0, ctx.R2 );
            Memory.Write32( dwordaddr_0 + 0x4u, ctx.R3 );
            Memory.Write32( dwordaddr_0 + 0x8u, ctx.R4 );
            Memory.Write32( dwordaddr_0 + 0xcu, ctx.R5 );
            Memory.Write32( dwordaddr_0 + 0x10u, ctx.R6 );
            Memory.Write32( dwordaddr_0 + 0x14u, ctx.R14 );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_0, 6, true );
            // SP moves down only after all six writes, matching a full-descending push.
            ctx.R13 = dwordbase_0 - 24u;
            // The arguments move into R4-R6 because those registers survive the calls below; R0-R3
            // are reused for each call's arguments.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R3;
            // CMP R1,#0 followed by BLT. With a zero operand V is always false, so the branch is
            // taken exactly when R1 is negative as a signed value, e.g. 0xFFFFFFFF gives N=1, V=0.
            uint op1_0 = ctx.R1;
            uint op2_0 = 0x0u;
            uint result_0 = op1_0 - op2_0;
            ctx.N = (int)result_0 < 0;
            ctx.Z = result_0 == 0;
            ctx.C = op1_0 >= op2_0;
            ctx.V = (int)((op1_0 ^ op2_0) & (op1_0 ^ result_0)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A40C8, true );
                goto resume_020A40C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40A0, 2, true ) + CPUTiming.FetchCycles( 0x020A40C0, 3, true );
            // Non-negative path: R1 becomes R1 + word[R5+0x28] - 1, e.g. R1=3 and a stored 0x10
            // give 0x12. The subtraction's flags are written to ctx but nothing below reads them
            // before the call.
            ctx.R2 = Loads.Word(ctx.R5 + 0x28u);
            ctx.R1 = ctx.R1 + ctx.R2;
            uint op1_1 = ctx.R1;
            uint op2_1 = 0x1u;
            uint result_1 = op1_1 - op2_1;
            ctx.N = (int)result_1 < 0;
            ctx.Z = result_1 == 0;
            ctx.C = op1_1 >= op2_1;
            ctx.V = (int)((op1_1 ^ op2_1) & (op1_1 ^ result_1)) < 0;
            ctx.R1 = result_1;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020B0034, true );
            // R14 is set to the call site plus 1 so the callee sees a Thumb return address; the
            // same site address is what the resume logic matches.
            ctx.R14 = 0x020A40C7;
        // If the callee starts unwinding, this method returns unless TryResumeAt accepts this
        // site, in which case execution falls into the label below.
        Recomp.PushActiveCall(0x020A40C6);
            Funcs.FUN_020B0034( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A40C6 ) ) { return; }
        resume_020A40C6:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40C0, 1, true );
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A40CC, true );
            goto resume_020A40CC;
        // Negative-R1 path: R0 and R1 are passed unchanged to FUN_020B0028.
        resume_020A40C8:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40C0, 2, true );
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020B0028, true );
            ctx.R14 = 0x020A40CD;
        Recomp.PushActiveCall(0x020A40CC);
            Funcs.FUN_020B0028( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A40CC ) ) { return; }
        // Both paths join here with the callee's result in R0.
        resume_020A40CC:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40C0, 5, true );
            ctx.R1 = ctx.R0;
            // The result is stored through the caller's R3 pointer whether or not the match below
            // succeeds.
            Memory.Write32(ctx.R6, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R1);
            // Only Z, C and V are written here, and only Z decides the branch: equal first word
            // and R2 exits with 1.
            uint op1_2 = ctx.R0;
            uint op2_2 = ctx.R4;
            uint result_2 = op1_2 - op2_2;
            ctx.Z = result_2 == 0;
            ctx.C = op1_2 >= op2_2;
            ctx.V = (int)((op1_2 ^ op2_2) & (op1_2 ^ result_2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A4104, true );
                goto resume_020A4104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40C0, 3, true );
            // ADDS R0,R5,#0 is a flagged register move: with a zero operand C and V always come
            // out false. R0 becomes the original object pointer for FUN_020B312C.
            uint op1_3 = ctx.R5;
            uint op2_3 = 0x0u;
            uint result_3 = op1_3 + op2_3;
            ctx.N = (int)result_3 < 0;
            ctx.Z = result_3 == 0;
            ctx.C = result_3 < op1_3;
            ctx.V = (int)((op1_3 ^ result_3) & (op2_3 ^ result_3)) < 0;
            ctx.R0 = result_3;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020B312C, true );
            ctx.R14 = 0x020A40DD;
        Recomp.PushActiveCall(0x020A40DC);
            Funcs.FUN_020B312C( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A40DC ) ) { return; }
        resume_020A40DC:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40C0, 2, true ) + CPUTiming.FetchCycles( 0x020A40E0, 3, true );
            // R6 keeps the address of the stack local so it can be handed to FUN_020A414C later.
            // R0 points at the local and R1 carries FUN_020B312C's result into FUN_020A410C.
            ctx.R6 = ctx.R13;
            ctx.R1 = ctx.R0;
            uint op1_4 = ctx.R6;
            uint op2_4 = 0x0u;
            uint result_4 = op1_4 + op2_4;
            ctx.N = (int)result_4 < 0;
            ctx.Z = result_4 == 0;
            ctx.C = result_4 < op1_4;
            ctx.V = (int)((op1_4 ^ result_4) & (op2_4 ^ result_4)) < 0;
            ctx.R0 = result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A410C, true );
            ctx.R14 = 0x020A40E7;
        Recomp.PushActiveCall(0x020A40E6);
            Funcs.FUN_020A410C( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A40E6 ) ) { return; }
        resume_020A40E6:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40E0, 3, true );
            // R0 is the caller's original R2, passed to FUN_020A8C28.
            uint op1_5 = ctx.R4;
            uint op2_5 = 0x0u;
            uint result_5 = op1_5 + op2_5;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            ctx.C = result_5 < op1_5;
            ctx.V = (int)((op1_5 ^ result_5) & (op2_5 ^ result_5)) < 0;
            ctx.R0 = result_5;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A8C28, true );
            ctx.R14 = 0x020A40ED;
        Recomp.PushActiveCall(0x020A40EC);
            Funcs.FUN_020A8C28( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A40EC ) ) { return; }
        resume_020A40EC:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40E0, 7, true );
            // Reads the second word of the stack local, which FUN_020A410C set to its R1, the
            // FUN_020B312C result.
            ctx.R3 = Loads.Word(ctx.R13 + 0x4u);
            ctx.R2 = ctx.R0;
            // The constant is charged as a literal-pool load from 0x020A4108, then placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x020A4108 );
            ctx.R1 = 0x02108B68u;
            ctx.R0 = ctx.R5;
            uint op1_6 = ctx.R3;
            uint op2_6 = 0x1cu;
            // The fourth argument is that result plus 0x1C. R0 is the object, R1 the constant and
            // R2 the FUN_020A8C28 result.
            uint result_6 = op1_6 + op2_6;
            ctx.N = (int)result_6 < 0;
            ctx.Z = result_6 == 0;
            ctx.C = result_6 < op1_6;
            ctx.V = (int)((op1_6 ^ result_6) & (op2_6 ^ result_6)) < 0;
            ctx.R3 = result_6;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020B30B4, true );
            ctx.R14 = 0x020A40FB;
        Recomp.PushActiveCall(0x020A40FA);
            Funcs.FUN_020B30B4( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A40FA ) ) { return; }
        resume_020A40FA:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A40E0, 3, true );
            // Passes the stack local to FUN_020A414C, the counterpart that undoes FUN_020A410C's
            // counter increment.
            uint op1_7 = ctx.R6;
            uint op2_7 = 0x0u;
            uint result_7 = op1_7 + op2_7;
            ctx.N = (int)result_7 < 0;
            ctx.Z = result_7 == 0;
            ctx.C = result_7 < op1_7;
            ctx.V = (int)((op1_7 ^ result_7) & (op2_7 ^ result_7)) < 0;
            ctx.R0 = result_7;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A414C, true );
            ctx.R14 = 0x020A4101;
        Recomp.PushActiveCall(0x020A4100);
            Funcs.FUN_020A414C( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A4100 ) ) { return; }
        resume_020A4100:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles( 0x020A4100, 2, true );
            // MOVS R0,#0 sets the return value 0 and updates N and Z only.
            uint operand_0 = 0x0u;
            ctx.N = (int)operand_0 < 0;
            ctx.Z = operand_0 == 0;
            ctx.R0 = operand_0;
            // POP {R2-R6, PC}: R4-R6 regain the caller's values. R2 and R3 receive the local's two
            // words, not the values the caller passed.
            uint dwordbase_1 = ctx.R13;
            uint dwordaddr_1 = dwordbase_1;
            ctx.R2 = Memory.Read32( dwordaddr_1 );
            ctx.R3 = Memory.Read32( dwordaddr_1 + 0x4u );
            ctx.R4 = Memory.Read32( dwordaddr_1 + 0x8u );
            ctx.R5 = Memory.Read32( dwordaddr_1 + 0xcu );
            ctx.R6 = Memory.Read32( dwordaddr_1 + 0x10u );
            uint dwordvalue_0 = Memory.Read32( dwordaddr_1 + 0x14u );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_1, 6, false );
            ctx.R13 = dwordbase_1 + 24u;
            // Branch cost depends on bit 0 of the popped address, which selects Thumb or ARM at
            // the target.
            Scheduler.Cycles += CPUTiming.JumpCycles( dwordvalue_0, (dwordvalue_0 & 1u) != 0 );
            var target_0 = dwordvalue_0 & 0xfffffffeu;
            // A target other than the entry return address is a non-standard return: it is either
            // a label inside this method, an error, or an outside jump.
            if ( target_0 != entryThumb )
            {
                switch ( target_0 )
                {
                    case 0x020A40C8: goto resume_020A40C8;
                    case 0x020A40CC: goto resume_020A40CC;
                    case 0x020A4104: goto resume_020A4104;
                }
                // A target inside this method's range that is not a known label has no C#
                // equivalent, so the translation stops with an error carrying the pop's address.
                if (target_0 >= 0x020A40B2 && target_0 < 0x020A410C)
                {
                    throw Recomp.JumpError("FUN_020A40B0", 0x020A4102, dwordvalue_0);
                }
                // Any other target is run through the indirect jump, then TailJump takes the saved
                // R14 and the entry return address.
                uint returnaddr_0 = ctx.R14;
                Recomp.IndirectJump( ctx, dwordvalue_0 );
                Recomp.TailJump(ctx, returnaddr_0, entryThumb);
            }
            // 0x20 is the CPSR Thumb bit; it is rewritten from bit 0 of the return address.
            ctx.WriteCPSR( ctx.CPSR & ~0x20u | ( ( dwordvalue_0 & 1u ) << 5 ), 255 );
            return;
        // Match path: same epilogue as above, but R0 is 1 and JumpError reports this pop's
        // address.
        resume_020A4104:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles( 0x020A4100, 2, true );
            uint operand_1 = 0x1u;
            ctx.N = (int)operand_1 < 0;
            ctx.Z = operand_1 == 0;
            ctx.R0 = operand_1;
            uint dwordbase_2 = ctx.R13;
            uint dwordaddr_2 = dwordbase_2;
            ctx.R2 = Memory.Read32( dwordaddr_2 );
            ctx.R3 = Memory.Read32( dwordaddr_2 + 0x4u );
            ctx.R4 = Memory.Read32( dwordaddr_2 + 0x8u );
            ctx.R5 = Memory.Read32( dwordaddr_2 + 0xcu );
            ctx.R6 = Memory.Read32( dwordaddr_2 + 0x10u );
            uint dwordvalue_1 = Memory.Read32( dwordaddr_2 + 0x14u );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_2, 6, false );
            ctx.R13 = dwordbase_2 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles( dwordvalue_1, (dwordvalue_1 & 1u) != 0 );
            var target_1 = dwordvalue_1 & 0xfffffffeu;
            if ( target_1 != entryThumb )
            {
                switch ( target_1 )
                {
                    case 0x020A40C8: goto resume_020A40C8;
                    case 0x020A40CC: goto resume_020A40CC;
                    case 0x020A4104: goto resume_020A4104;
                }
                if (target_1 >= 0x020A40B2 && target_1 < 0x020A410C)
                {
                    throw Recomp.JumpError("FUN_020A40B0", 0x020A4106, dwordvalue_1);
                }
                uint returnaddr_1 = ctx.R14;
                Recomp.IndirectJump( ctx, dwordvalue_1 );
                Recomp.TailJump(ctx, returnaddr_1, entryThumb);
            }
            ctx.WriteCPSR( ctx.CPSR & ~0x20u | ( ( dwordvalue_1 & 1u ) << 5 ), 255 );
        }
        /// <summary>
        /// Fills the 8-byte record at R0 with 0x08000010 and the pointer in R1, increments the word
        /// at offset 4 of that pointer, and returns the record address in R0.
        /// </summary>
        public static void FUN_020A410C( RecompContext ctx )
        {
        Recomp.NoteEntry( 0x020A410C );
            var entryThumb = ctx.R14 & ~1u;
            if ( Recomp.HasPendingResume )
            {
                if ( Recomp.TakePendingResume( 0x020A4126 ) )
                {
                    goto resume_020A4126;
                }
                if ( Recomp.TakePendingResume( 0x020A4138 ) )
                {
                    goto resume_020A4138;
                }
            }
        Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4100, 7, true );
        Recomp.NoteBlock(ctx, 0x020A410C);
            if ( Scheduler.Cycles >= Scheduler.NextEvent )
            {
                Recomp.HandleEvents( ctx, 0x020A410C );
            }
            // PUSH {R4, LR}: two words, SP drops by 8.
            uint dwordbase_0 = ctx.R13;
            uint dwordaddr_0 = dwordbase_0 - 8u;
            Memory.Write32( dwordaddr_0, ctx.R4 );
            Memory.Write32( dwordaddr_0 + 0x4u, ctx.R14 );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_0, 2, true );
            ctx.R13 = dwordbase_0 - 8u;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x020A413C );
            // The tag word is a literal-pool constant charged at 0x020A413C. The pointer goes into
            // the second word before the tag goes into the first.
            ctx.R0 = 0x08000010u;
            Memory.Write32(ctx.R4 + 0x4u, ctx.R1);
            Memory.Write32(ctx.R4, ctx.R0);
            uint op1_0 = ctx.R1;
            uint op2_0 = 0x0u;
            uint result_0 = op1_0 - op2_0;
            ctx.Z = result_0 == 0;
            ctx.C = op1_0 >= op2_0;
            ctx.V = (int)((op1_0 ^ op2_0) & (op1_0 ^ result_0)) < 0;
            // A non-null R1 skips the call to FUN_0200DFC8.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A4126, true );
                goto resume_020A4126;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4100, 3, true ) + CPUTiming.FetchCycles( 0x020A4120, 3, true );
            Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x020A4140 );
            // R1 is null here: FUN_0200DFC8 is called with three literal-pool constants in R0-R2
            // and 0xDD in R3.
            ctx.R0 = 0x02109000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x020A4144 );
            ctx.R1 = 0x02108F78u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x020A4148 );
            ctx.R2 = 0x02108B52u;
            uint operand_0 = 0xddu;
            ctx.N = (int)operand_0 < 0;
            ctx.Z = operand_0 == 0;
            ctx.R3 = operand_0;
            Scheduler.Cycles += CPUTiming.JumpCycles( 0x0200DFC8, true );
            ctx.R14 = 0x020A4127;
        Recomp.PushActiveCall(0x020A4126);
            Funcs.FUN_0200DFC8( ctx );
        Recomp.PopActiveCall();
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A4126 ) ) { return; }
        resume_020A4126:
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4120, 5, true );
            // 2 << 26 is 0x08000000, bit 27. On the path that skips FUN_0200DFC8, the tag just
            // written is 0x08000010, so the AND gives 0x08000000, Z stays false and the increment
            // runs.
            ctx.R0 = 0x2u;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 26;
            uint result_1 = ctx.R0 & ctx.R1;
            ctx.Z = result_1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A4138, true );
                goto resume_020A4138;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4120, 4, true );
            // Increments the word at offset 4 of the pointed-to object, e.g. 1 becomes 2.
            ctx.R1 = Loads.Word(ctx.R4 + 0x4u);
            ctx.R0 = Loads.Word(ctx.R1 + 0x4u);
            ctx.R0 = ctx.R0 + 0x1u;
            Memory.Write32(ctx.R1 + 0x4u, ctx.R0);
        // Both paths join here.
        resume_020A4138:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles( 0x020A4120, 2, true );
            // The record address in R4 is returned in R0 through a flagged ADDS with zero.
            uint op1_2 = ctx.R4;
            uint op2_2 = 0x0u;
            uint result_2 = op1_2 + op2_2;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0;
            ctx.C = result_2 < op1_2;
            ctx.V = (int)((op1_2 ^ result_2) & (op2_2 ^ result_2)) < 0;
            ctx.R0 = result_2;
            uint dwordbase_1 = ctx.R13;
            uint dwordaddr_1 = dwordbase_1;
            // POP {R4, PC} restores R4 and takes the return address from the second slot.
            ctx.R4 = Memory.Read32( dwordaddr_1 );
            uint dwordvalue_0 = Memory.Read32( dwordaddr_1 + 0x4u );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_1, 2, false );
            ctx.R13 = dwordbase_1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles( dwordvalue_0, (dwordvalue_0 & 1u) != 0 );
            var target_0 = dwordvalue_0 & 0xfffffffeu;
            // Same return handling as FUN_020A40B0, with this method's two labels and its own
            // range for the error check.
            if ( target_0 != entryThumb )
            {
                switch ( target_0 )
                {
                    case 0x020A4126: goto resume_020A4126;
                    case 0x020A4138: goto resume_020A4138;
                }
                if (target_0 >= 0x020A410E && target_0 < 0x020A414C)
                {
                    throw Recomp.JumpError("FUN_020A410C", 0x020A413A, dwordvalue_0);
                }
                uint returnaddr_0 = ctx.R14;
                Recomp.IndirectJump( ctx, dwordvalue_0 );
                Recomp.TailJump(ctx, returnaddr_0, entryThumb);
            }
            ctx.WriteCPSR( ctx.CPSR & ~0x20u | ( ( dwordvalue_0 & 1u ) << 5 ), 255 );
        }
        /// <summary>
        /// Reverses FUN_020A410C on the record at R0. If the tag has bit 27 set, it decrements the
        /// word at offset 4 of the object the record points to; when that word reaches zero, it
        /// calls the function stored at offset 8 of the table at the object's first word. It
        /// returns the record address in R0.
        /// </summary>
        public static void FUN_020A414C( RecompContext ctx )
        {
        Recomp.NoteEntry( 0x020A414C );
            var entryThumb = ctx.R14 & ~1u;
            if ( Recomp.HasPendingResume && Recomp.TakePendingResume( 0x020A4170 ) )
            {
                goto resume_020A4170;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4140, 7, true );
        Recomp.NoteBlock(ctx, 0x020A414C);
            if ( Scheduler.Cycles >= Scheduler.NextEvent )
            {
                Recomp.HandleEvents( ctx, 0x020A414C );
            }
            uint dwordbase_0 = ctx.R13;
            uint dwordaddr_0 = dwordbase_0 - 8u;
            Memory.Write32( dwordaddr_0, ctx.R4 );
            Memory.Write32( dwordaddr_0 + 0x4u, ctx.R14 );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_0, 2, true );
            ctx.R13 = dwordbase_0 - 8u;
            ctx.R4 = ctx.R0;
            // Tests bit 27 of the record's tag; if it is clear, the object is not touched at all.
            ctx.R0 = 0x2u;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 26;
            uint result_0 = ctx.R0 & ctx.R1;
            ctx.Z = result_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A4170, true );
                goto resume_020A4170;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4140, 3, true ) + CPUTiming.FetchCycles( 0x020A4160, 5, true );
            // Decrements the object's counter word, e.g. 2 becomes 1.
            ctx.R1 = Loads.Word(ctx.R4 + 0x4u);
            ctx.R0 = Loads.Word(ctx.R1 + 0x4u);
            ctx.R0 = ctx.R0 - 0x1u;
            Memory.Write32(ctx.R1 + 0x4u, ctx.R0);
            // The object pointer is reloaded from the record and its counter is reread; any
            // nonzero value, such as 1 after decrementing from 2, skips the call.
            ctx.R0 = Loads.Word(ctx.R4 + 0x4u);
            ctx.R1 = Loads.Word(ctx.R0 + 0x4u);
            uint op1_1 = ctx.R1;
            uint op2_1 = 0x0u;
            uint result_1 = op1_1 - op2_1;
            ctx.N = (int)result_1 < 0;
            ctx.Z = result_1 == 0;
            ctx.C = op1_1 >= op2_1;
            ctx.V = (int)((op1_1 ^ op2_1) & (op1_1 ^ result_1)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x020A4170, true );
                goto resume_020A4170;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles( 0x020A4160, 3, true );
            // Counter reached zero: the target is word 8 of the table pointed to by the object's
            // first word. R0 still holds the object, so it is passed as the first argument.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
            uint calltarget_0 = ctx.R1;
            ctx.R14 = 0x020A4171;
            Scheduler.Cycles += CPUTiming.JumpCycles( calltarget_0, (calltarget_0 & 1u) != 0 );
            ctx.R14 = 0x020A4171;
            // The target is resolved at run time through LookupFunc. Unlike the direct calls in
            // this document, it is not wrapped in PushActiveCall and PopActiveCall.
            Recomp.LookupFunc( calltarget_0 )( ctx );
        if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x020A4170 ) ) { return; }
        // All paths join here; the record address in R4 becomes the return value in R0.
        resume_020A4170:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles( 0x020A4160, 2, true );
            uint op1_2 = ctx.R4;
            uint op2_2 = 0x0u;
            uint result_2 = op1_2 + op2_2;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0;
            ctx.C = result_2 < op1_2;
            ctx.V = (int)((op1_2 ^ result_2) & (op2_2 ^ result_2)) < 0;
            ctx.R0 = result_2;
            uint dwordbase_1 = ctx.R13;
            uint dwordaddr_1 = dwordbase_1;
            ctx.R4 = Memory.Read32( dwordaddr_1 );
            uint dwordvalue_0 = Memory.Read32( dwordaddr_1 + 0x4u );
            Scheduler.Cycles -= CPUTiming.SequentialSaving( dwordaddr_1, 2, false );
            ctx.R13 = dwordbase_1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles( dwordvalue_0, (dwordvalue_0 & 1u) != 0 );
            var target_0 = dwordvalue_0 & 0xfffffffeu;
            if ( target_0 != entryThumb )
            {
                // This method has only one internal label a popped return target can match; any
                // other target inside its range throws.
                if ( target_0 == 0x020A4170 )
                {
                    goto resume_020A4170;
                }
                if (target_0 >= 0x020A414E && target_0 < 0x020A4174)
                {
                    throw Recomp.JumpError("FUN_020A414C", 0x020A4172, dwordvalue_0);
                }
                uint returnaddr_0 = ctx.R14;
                Recomp.IndirectJump( ctx, dwordvalue_0 );
                Recomp.TailJump(ctx, returnaddr_0, entryThumb);
            }
            ctx.WriteCPSR( ctx.CPSR & ~0x20u | ( ( dwordvalue_0 & 1u ) << 5 ), 255 );
        }
    }
}
